using Xunit;

// The stand-in engine is global, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
