using Xunit;

// The tests share the program's static state (the signed-in user context, the servers' stand-ins),
// so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
