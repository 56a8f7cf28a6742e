// The tests share one database and the process-wide appSettings (the mail tests point them at their own sink),
// so test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
