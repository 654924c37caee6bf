using Xunit;

// The forms share one message loop thread and the preferences singleton: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
