/*
 * Serializable enum of five access grades, declared from None through Owner.
 */
using System;

namespace SeldeTia.SharedTypes
{
    [Serializable]
    public enum AccessLevel { None, Read, Write, Admin, Owner }
}
