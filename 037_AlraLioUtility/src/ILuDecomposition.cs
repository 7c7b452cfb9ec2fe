namespace AlraLio.Utility
{
    /// <summary>
    /// Interface to be used when using LU Decompositions.  This allows for easy mocking of the nmath dlls.
    /// </summary>
    public interface ILuDecomposition
    {
        /// <summary>
        /// Check IsNonSingular before Solve. A singular matrix has Determinant zero and no unique
        /// solution.
        /// </summary>
        bool IsNonSingular { get; }
        double Determinant { get; }
        IMatrix LowerTriangularFactor { get; }
        IMatrix UpperTriangularFactor { get; }
        double[] PivotPermutationVector { get; }
        IMatrix Solve(IMatrix rhs);
    }
}
