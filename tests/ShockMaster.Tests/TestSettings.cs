using Xunit;

// WinForms and libgdiplus (pango) are not thread-safe: the tests run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
