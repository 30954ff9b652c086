// The settings read process-wide environment variables and the app keeps static state, so the
// tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
