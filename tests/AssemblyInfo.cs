using Xunit;

// The engine stand-in is one process-wide scene, as Unity's is, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
