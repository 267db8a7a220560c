/*
 * Tests ListTraverser through a Recorder subclass, which keeps every item handed to ProcessItem
 * and stops at a chosen one. It also tests that a NullIterator is done at once.
 */
using System.Collections.Generic;
using SelveTra.Other.Iterator;
using Xunit;

namespace SelveTra.Tests
{
    public class IteratorTests
    {
        /// <summary>
        /// Records each item and returns false at m_stopAt.
        /// </summary>
        private class Recorder : ListTraverser<string>
        {
            public readonly List<string> m_seen = new List<string>();
            private readonly string m_stopAt;

            public Recorder(List<string> list, string stopAt)
                : base(list)
            {
                m_stopAt = stopAt;
            }

            protected override bool ProcessItem(string item)
            {
                m_seen.Add(item);
                // This is false only at m_stopAt; with m_stopAt null, no item of the test matches,
                // so the whole list is walked.
                return item != m_stopAt;
            }
        }

        [Fact]
        public void Traverse_VisitsInOrder_UntilTheFirstFalse()
        {
            Recorder all = new Recorder(new List<string> { "a", "b", "c" }, null);
            Assert.True(all.Traverse());
            Assert.Equal(new[] { "a", "b", "c" }, all.m_seen);

            Recorder stopped = new Recorder(new List<string> { "a", "b", "c" }, "b");
            // Stopping at b, the items a and b are seen but c is not, and Traverse returns false
            // because an item returned false.
            Assert.False(stopped.Traverse());
            Assert.Equal(new[] { "a", "b" }, stopped.m_seen);

            Recorder empty = new Recorder(new List<string>(), null);
            // An empty list also makes Traverse return false, although no item was processed.
            Assert.False(empty.Traverse());
            Assert.Empty(empty.m_seen);
        }

        [Fact]
        public void NullIterator_IsDoneAtOnce()
        {
            Iterator<string> iterator = new NullIterator<string>();
            iterator.First();

            Assert.True(iterator.IsDone());
            Assert.Null(iterator.CurrentItem());
        }
    }
}
