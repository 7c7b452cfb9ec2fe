namespace AlraLio.Utility
{
    /// <summary>
    /// Interface to be used when using QR Decompositions.  This allows for easy mocking of the nmath dlls.
    /// </summary>
    public interface IQrDecomposition
    {
        /// <summary>
        /// Check IsFullRank before Solve; rank-deficient input has no unique solution.
        /// </summary>
        bool IsFullRank { get; }
        IMatrix UpperTriangularFactor { get; }
        IMatrix OrthogonalFactor { get; }
        IMatrix Solve(IMatrix rhs);
    }
}
