// The tests share the registry (emulated in files under Mono) and the program's state files.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
