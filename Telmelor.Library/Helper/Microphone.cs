/*
 * Builds a microphone ID from two bytes as the upper four bits of high times 256 plus low; for
 * example, 0x35 and 0x10 give 3*256+16=784.
 */
using System;

namespace Telmelor.Library.Helper
{
    public static class Microphone
    {
        public static int GetID(byte high, byte low)
        {
            return (((high) >> 4) * 256) + Convert.ToInt32(low);
        }
    }
}
