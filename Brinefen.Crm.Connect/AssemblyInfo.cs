using System.Runtime.CompilerServices;

// The tests check the inferred authentication type, which only this assembly reads.
[assembly: InternalsVisibleTo("SolreVex.Tests")]
