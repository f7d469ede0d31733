// Parallel Windows Forms tests crash libgdiplus.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
