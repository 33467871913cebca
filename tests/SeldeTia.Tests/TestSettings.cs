// The program's managers (plugins, settings, access) are static and WinForms wants one UI thread at a
// time, as in the program itself: run the test classes one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
