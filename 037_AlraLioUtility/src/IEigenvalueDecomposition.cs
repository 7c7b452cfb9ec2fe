namespace AlraLio.Utility
{
    /// <summary>
    /// Interface to be used when using EigenvalueDecompositions.  This allows for easy mocking of the nmath dlls.
    /// </summary>
    public interface IEigenvalueDecomposition
    {
        /// <summary>
        /// The real and imaginary parts of the eigenvalues are held in separate arrays.
        /// </summary>
        double[] RealEigenvalues { get; }
        double[] ImaginaryEigenvalues { get; }
        IMatrix EigenvectorMatrix { get; }
        IMatrix DiagonalMatrix { get; }
    }
}
