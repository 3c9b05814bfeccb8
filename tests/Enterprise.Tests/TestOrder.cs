using Xunit;

// The screens the tests open share one main window and one UI thread, as in the program, so the
// tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
