using Xunit;

// WinForms under Mono is not safe to drive from several threads at once, so the tests of this
// assembly run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
