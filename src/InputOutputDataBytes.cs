namespace HPFusionManager
{
    /// <summary>
    /// Defines the <see cref="InputOutputDataBytes" />
    /// </summary>
    internal enum InputOutputDataBytes
    {
        /// <summary>
        /// Defines the Bytes0
        /// </summary>
        Bytes0 = 0,

        /// <summary>
        /// Defines the Bytes1
        /// </summary>
        Bytes1 = 1,

        /// <summary>
        /// Defines the Bytes4
        /// </summary>
        Bytes4 = 4,

        /// <summary>
        /// Defines the Bytes6
        /// </summary>
        Bytes6 = 6,

        /// <summary>
        /// Defines the Bytes8
        /// </summary>
        Bytes8 = 8,

        /// <summary>
        /// Defines the Bytes128
        /// </summary>
        Bytes128 = 128,
    }
}
