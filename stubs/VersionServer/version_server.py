#!/usr/bin/env python3
"""Stand-in for the vendor's version server, which cannot be had here.

WatchMe's update check (CheckForNewVersion) posts instanceID, versionNum and osInfo (with email
and regKey when Pro), form-urlencoded, and reads a <wmv> answer. This server answers every POST
from the data it is started with, or with <error> when instanceID or versionNum is missing.
Port 0 takes a free port; the first line printed is the address to put in VersionCheckUrl.

    python3 version_server.py --port 8080 --version 9.0.0.0 --date 2030-01-01 \
        --message "What is new" --url http://localhost/download/
"""
import argparse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs
from xml.sax.saxutils import escape

parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
parser.add_argument("--port", type=int, default=8080)
parser.add_argument("--version", default="9.0.0.0", help="latest version")
parser.add_argument("--date", default="2030-01-01", help="its release date")
parser.add_argument("--message", default="", help="shown under the offer")
parser.add_argument("--url", default="http://localhost/download/", help="download address")
data = parser.parse_args()


class Handler(BaseHTTPRequestHandler):
    # HTTP/1.1 answers the client's "Expect: 100-continue" at once.
    protocol_version = "HTTP/1.1"

    def do_POST(self):
        form = parse_qs(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode())
        if form.get("instanceID") and form.get("versionNum"):
            answer = "<vn>%s</vn><rd>%s</rd><m>%s</m><durl>%s</durl>" % tuple(
                escape(value) for value in (data.version, data.date, data.message, data.url))
        else:
            answer = "<error>instanceID and versionNum are required</error>"
        body = ("<wmv>" + answer + "</wmv>").encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


server = ThreadingHTTPServer(("localhost", data.port), Handler)
print("http://localhost:%d/" % server.server_port, flush=True)
server.serve_forever()
