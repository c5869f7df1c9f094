using Xunit;

// The tests share the program's static state (preferences, registry, the stand-ins' folders) and
// Mono's Windows Forms copes badly with several main windows on several threads: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
