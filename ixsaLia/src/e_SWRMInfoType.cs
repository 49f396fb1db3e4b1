/*
 * Three content kinds, Link, Text and Table, numbered 0 to 2.
 */
namespace ixsaLia
{
    public enum e_SWRMInfoType
    {
        Link,
        Text,
        Table
    }
}
