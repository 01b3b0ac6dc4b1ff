using Xunit;

// ApplicationManager keeps its state in static fields, which the game's tests share.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
