using Xunit;

// Windows Forms under Mono (libgdiplus, pango) is not thread-safe: test classes that build
// controls crash the test host when they run side by side, so all tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
