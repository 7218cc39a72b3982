/*
 * Wraps one KeyToken, fixed at construction and read back through ek(), and serves as the key
 * passed to Lookup.
 */
using kSBmHJAh3RopHvQ1YCP;

namespace O7ieRJZpYsIOu6hJbDV
{
    internal sealed class yN6xXjAiblHub8wMroY
    {
        private readonly KeyToken key;

        internal yN6xXjAiblHub8wMroY(KeyToken key) {
            this.key = key;
        }

        internal KeyToken ek() => key;
    }
}
