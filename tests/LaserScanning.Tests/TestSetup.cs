using Xunit;

// The program's readers and settings keep static state (scales, offsets, GeneralClient paths): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
