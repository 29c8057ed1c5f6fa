namespace Be.Windows.Forms
{
    /// <summary>
    /// A block of bytes.
    /// </summary>
    abstract class DataBlock
    {
        #region Properties Region

        /// <summary>
        /// Gets the length of the block.
        /// </summary>
        public abstract long Length { get; }

        #endregion

        #region Fields Region

        internal DataMap _map;
        internal DataBlock _nextBlock;
        internal DataBlock _previousBlock;

        #endregion

        #region Abstract Methods Region

        /// <summary>
        /// Removes the specified number of bytes, beginning at the specified position.
        /// </summary>
        /// <param name="position">the position</param>
        /// <param name="count">the number of bytes to remove</param>
        public abstract void RemoveBytes(long position, long count);

        #endregion

        #region Properties Region

        /// <summary>
        /// Gets the map on which this block is stored on.
        /// </summary>
        public DataMap Map
        {
            get { return _map; }
        }

        /// <summary>
        /// Gets the successor of this block in the map.
        /// </summary>
        public DataBlock NextBlock
        {
            get { return _nextBlock; }
        }

        /// <summary>
        /// Gets the predecessor of this block in the map.
        /// </summary>
        public DataBlock PreviousBlock
        {
            get { return _previousBlock; }
        }

        #endregion

        #region Constructors Region

        protected DataBlock()
        {

        }

        #endregion
    }
}
