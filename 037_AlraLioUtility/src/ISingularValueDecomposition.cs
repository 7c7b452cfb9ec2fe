namespace AlraLio.Utility
{
    /// <summary>
    /// Interface to be used when using Singular Value Decompositions.  This allows for easy mocking of the nmath dlls.
    /// </summary>
    public interface ISingularValueDecomposition
    {
        /// <summary>
        /// Condition is the largest singular value over the smallest, e.g. 10 and 0.1 give 100.
        /// </summary>
        double Condition { get; }
        double Norm2 { get; }
        int Rank { get; }
        double[] Diagonal { get; }
    }
    
}
