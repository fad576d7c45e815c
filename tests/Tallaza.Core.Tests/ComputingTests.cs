/*
 * Checks that Computing.IsListEquals ignores item order but rejects lists that differ in length or
 * in any item.
 */
using System.Collections.Generic;
using Xunit;

namespace Tallaza.Core.Tests
{
    public class ComputingTests
    {
        /// <summary>
        /// Cases: a permutation, a shorter second list and one swapped item.
        /// </summary>
        [Theory]
        [InlineData(new[] { 1, 2, 3 }, new[] { 3, 1, 2 }, true)]
        [InlineData(new[] { 1, 2, 3 }, new[] { 1, 2 }, false)]
        [InlineData(new[] { 1, 2, 3 }, new[] { 1, 2, 4 }, false)]
        public void IsListEquals_ComparesItemsWhateverTheirOrder(int[] first, int[] second, bool expected)
        {
            Assert.Equal(expected, Computing.IsListEquals(new List<int>(first), new List<int>(second)));
        }
    }
}
