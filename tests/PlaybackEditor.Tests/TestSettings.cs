using Xunit;

// The tests create WinForms controls; Mono's GDI+ (libgdiplus/cairo) is not safe to use from two
// threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
