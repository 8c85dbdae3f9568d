using System;

namespace SoltaRia.GALRILOR {
    // copy options
    [Flags]
    public enum CopyFileOptions
    {
        /// <summary>
        /// All is 1 | 2 | 8 = 11. The value 4 is not defined here, so combine flags with | and test
        /// them with HasFlag.
        /// </summary>
        None = 0,
        //
        // Summary:
        //     The copy operation fails immediately if the target file already exists.
        FailIfDestinationExists = 1,
        //
        // Summary:
        //     Progress of the copy is tracked in the target file in case the copy fails.
        //     The failed copy can be restarted at a later time by specifying the same values
        //     for sourceFileName and destinationFileName.
        Restartable = 2,
        //
        // Summary:
        //     Newly created destination files are created as unencrypted files even when
        //     the source file is encrypted.
        AllowDecryptedDestination = 8,
        //
        // Summary:
        //     All of the options are combined with the logical OR operator. The failIfExists
        //     parameter must be set to false for the combined copy options to work.
        All = 11
    }
}
