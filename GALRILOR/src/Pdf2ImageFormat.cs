namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Numbers are grouped by family: 1x JPEG, 2x PNG, 3x and 5x TIFF, 4x BMP. They are not
    /// consecutive, and changing one changes what an existing value means, so add new members with
    /// new numbers instead of renumbering.
    /// </summary>
    public enum Pdf2ImageFormat
    {
        //
        // Summary:
        //     This constant corresponds to the PNG format
        PNG = 20,   // PNG  RGB
        //
        // Summary:
        //     This constant corresponds to the PNG Grayscale format
        PNG_GRAYSCALE = 21, //PNG Grayscale *
        //
        // Summary:
        //     This constant corresponds to the JPEG format (default)
        JPG = 10,
        // 
        // Summary:
        //      This constant corresponds to the BMP 24 bit (rgb) format
        BMP_24BITCOLOR = 41,    // BMP RGB
        //
        // Summary:
        //      This constant corresponds to the BMP 8 bit format
        BMP_8BIT_COLOR = 40,    // BMP Indexed *
        //
        //      This constant corresponds to the TIFF 12 bit format (4096 indexed)
        TIFF_12BIT_COLOR = 31,
        //
        // Summary:
        //     This constant corresponds to the TIFF 24 bit format.
        //     This is the fastest mode for TIFF.
        TIFF_24BIT_COLOR = 32,
        //
        // Summary:
        //     This constant corresponds to the TIFF Grayscale format. This is the fastest
        //     mode for Grayscale TIFF.
        TIFF_GRAYSCALE = 30,
        //
        // Summary:
        //     This constant corresponds to the TIFF 2D, G3 Fax format.
        //     This format is the smallest for black and white images.
        TIFF_G3_2D = 55,
        //
        // Summary:
        //     This constant corresponds to the TIFF Fax G3 without EOLS format
        TIFF_G3_FAX_WOUT_EOLS = 33,
        //
        // Summary:
        //     This constant corresponds to the TIFF Fax G3 with EOLS format
        TIFF_G3_FAX_WITH_EOLS = 54,
        // 
        // Summary:
        //     This constant corresponds to the TIFF 1D, G4 Fax format.
        //     This format is the best for black and white.
        TIFF_G4 = 56,
        //
        // Summary:
        //     This constant corresponds to the TIFF LZW Compression (WHITE).
        TIFF_LZW = 57,
        //
        // Summary:
        //     This constant corresponds to the TIFF Packbits Compression (WHITE).
        TIFF_PACKBITS = 58,
    }
}
