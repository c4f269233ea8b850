// libgdiplus under Mono is not safe to use from several threads at once (WinForms and GDI+
// tests run here), so the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
