using Xunit;

// The windows, listeners and registry the tests share do not take parallel runs under Mono.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
