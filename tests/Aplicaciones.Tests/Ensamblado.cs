using Xunit;

// The forms share one display and the tests share the databases: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
