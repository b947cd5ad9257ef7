namespace Torriro.Common.Core
{
    using System;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Type of errors that may exist if a product key is entered into a cutter and activation is not achieved.
    /// </summary>
    /// <remarks>
    /// Mapped OUT of clsDecodeKeyData.pas, file name is clsDecodeKeyData.cs.
    /// </remarks>
    public enum DecodeKeyError
    {
        /// <summary>
        /// Placeholder for error that should not be able to happen.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// Do not modify or alter this value!!!!  Wiz Studio Max looks for a 0 value error to conclude that the decoding was
        /// performed without any issue and activation will be tossed into the file structure for start-up.
        /// </summary>
        NoError = 0,
        /// <summary>
        /// Key or register code was empty.
        /// </summary>
        MissingInput = 2,
        /// <summary>
        /// Unable to translate key codes to a card code (if they are valid, they will translate to a card code).
        /// </summary>
        InvalidInput = 8,
        /// <summary>
        /// Checksum on product key failed.
        /// </summary>
        ProductKeyChecksum = 10,
        /// <summary>
        /// Internal build of product key failed version validation.
        /// </summary>
        ProductKeyVersion = 11,
        /// <summary>
        /// Card code validated, but the license product string (the first two positions in the card code).  A wrong value
        /// for product means a key was entered for the wrong product.
        /// </summary>
        MissingLicense = 12,
        /// <summary>
        /// Profile totals didn't work.
        /// </summary>
        OldSerialNumber = 13,
        /// <summary>
        /// Serialization of Product Key did not align with Serialized Register Code.
        /// </summary>
        WrongActivation = 14,
        /// <summary>
        /// An already used key was tried (only applicable to Cutters).
        /// </summary>
        AlreadyUsedKey = 15,
        /// <summary>
        /// Internal build of register code failed to produce 0 coming out.
        /// </summary>
        RegCodeChecksum = 16,
        /// <summary>
        /// VPV-446 - When entering a REG CODE into a Local_or_Studio license, the Customer ID embedded in the codes and the Customer ID in the license don't match.
        /// </summary>
        RegCodeCustID = 17,
        /// <summary>
        /// Internal build of identification code failed to produce 0 coming out of check.
        /// </summary>
        IdentCodeChecksum = 18,
        /// <summary>
        /// Identification codes are wrong.  Key may not actually exist after decode, or is already in use.
        /// </summary>
        IdentCodeError = 19,
    }
}
