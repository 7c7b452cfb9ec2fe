namespace AlraLio.Utility
{
    /// <summary>
    /// Interface to be used when using Cholesky Decompositions.  This allows for easy mocking of the nmath dlls.
    /// The Cholesky Decomposition is used to speed up solving of linear equations by computing the decomposition once and
    /// placing it in memory (e.g. efficient if you need to solve the linear equations many times).  The matrix must be symmetric 
    /// and positive definite for this process to work.
    /// </summary>
    public interface ICholeskyDecomposition
    {
        /// <summary>
        /// Check both IsPositiveDefinite and IsSymmetric before relying on Solve, since the
        /// decomposition needs both properties.
        /// </summary>
        bool IsPositiveDefinite { get; }
        bool IsSymmetric { get; }
        IMatrix Solve(IMatrix rhs);
        /// <summary>
        /// For a matrix A, this factor L satisfies A = L times its transpose.
        /// </summary>
        IMatrix LeftTriangularFactor { get; }
    }
}
