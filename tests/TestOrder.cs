using Xunit;

// The tests share one Firebird database, the configuration under /var/lib/winchim and the local servers: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
