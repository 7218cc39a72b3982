/*
 * A record struct wrapping a string, so tokens with equal strings compare equal.
 */
using System;

namespace kSBmHJAh3RopHvQ1YCP
{
    internal readonly record struct KeyToken(String Value);
}
