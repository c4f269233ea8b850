/*
 * Round-trips object graphs through the binary saver and checks that object identity survives.
 * SaveAndOpen writes the given roots to a memory stream, rewinds it, and reads them back with a
 * second Saver; it returns the Savable objects it finds, with the first root at index 0. The
 * Savable test types cover shared and null references, links between roots, value fields, an enum,
 * a vector and several collections: a list, a dictionary with a comparer, a hash set, arrays, and
 * one-element and empty lists. The last test goes through Serializer instead, which hands back
 * only the typed root.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZENTEZO.Serialization;
using Xunit;

namespace Tests
{
    public class SerializationTests
    {
        public class Node : Savable { }

        public enum Kind { Beam, Column }

        public class Frame : Savable
        {
            public Node Start;
            public Node End;
            public Frame Next;
            public string Name;
            public double Length;
            public Kind Kind;
            public ZENTEZO.Graphics.Vector3d Direction;
            public List<double> Stations;
            public Dictionary<string, Node> Named;
            public HashSet<Node> Ends;
        }

        public class Group : Savable
        {
            public Node[] Nodes;
            public List<Node> List;
            public Node[] One;
            public List<Node> Empty;
        }

        static Savable[] SaveAndOpen(params Savable[] roots)
        {
            var stream = new MemoryStream();
            new ZENTEZO.Serialization.Saver(stream, new DataBaseObjeWriter[0]).SaveObjectGraphBinary(roots);
            // Rewinding makes the reading Saver start at the first byte written, not at the end
            // where writing left the position.
            stream.Position = 0;
            return new ZENTEZO.Serialization.Saver(stream, new DataBaseObjeWriter[0]).OpenObjectGraphBinary();
        }

        [Fact]
        public void SaverOpensGraphWithSharedObjectOnceAndNullKept()
        {
            var shared = new Node();
            var first = new Frame { Start = shared, End = null, Name = "B1", Length = 6.5, Kind = Kind.Column, Direction = new ZENTEZO.Graphics.Vector3d(0, 0, 1), Stations = new List<double> { 0, 3.25 } };
            var second = new Frame { Start = new Node(), End = shared, Next = first, Named = new Dictionary<string, Node>(System.StringComparer.OrdinalIgnoreCase) { { "end", shared } }, Stations = first.Stations, Ends = new HashSet<Node> { shared } };

            var opened = SaveAndOpen(first, second);

            // Four Savables: the two frames, the shared node and second's own start node. The
            // list, dictionary and set are not counted in the returned array.
            Assert.Equal(4, opened.Length);
            var first2 = Assert.IsType<Frame>(opened[0]);
            // The second frame is picked by type and identity rather than by index, so the test
            // does not depend on where it lands after index 0.
            var second2 = opened.OfType<Frame>().Single(q => q != first2);
            Assert.IsType<Node>(first2.Start);
            Assert.Null(first2.End);
            Assert.Null(first2.Next);
            // The node reached both as first.Start and as second.End must come back as one object.
            // second.Start is a different node and must stay separate from it.
            Assert.Same(first2.Start, second2.End);
            Assert.NotSame(second2.Start, second2.End);
            Assert.Same(first2, second2.Next);
            Assert.Equal(2, opened.OfType<Node>().Count());
            Assert.Equal("B1", first2.Name);
            Assert.Equal(6.5, first2.Length);
            Assert.Equal(Kind.Column, first2.Kind);
            Assert.Equal(1, first2.Direction.Z);
            Assert.Equal(new[] { 0, 3.25 }, first2.Stations);
            Assert.Null(second2.Name);
            // The dictionary opens with its comparer: the key is found in capitals too.
            Assert.Same(second2.End, second2.Named["END"]);
            // The list both frames pointed to is restored once and shared again.
            Assert.Same(first2.Stations, second2.Stations);
            Assert.True(second2.Ends.Contains(second2.End));
        }

        [Fact]
        public void SaverKeepsArraysAndListsOfReferencesOneElementAndEmptyToo()
        {
            var a = new Node();
            var b = new Node();
            var group = new Group { Nodes = new[] { a, b }, List = new List<Node> { b, a, b }, One = new[] { b }, Empty = new List<Node>() };

            var opened = SaveAndOpen(group);

            var group2 = Assert.IsType<Group>(opened[0]);
            // The group plus nodes a and b, each counted once however often the arrays and lists
            // repeat them.
            Assert.Equal(3, opened.Length);
            Assert.Equal(2, group2.Nodes.Length);
            // List held b, a, b, so its restored items must be the same instances as Nodes[1],
            // Nodes[0], Nodes[1], in that order.
            Assert.Equal(new[] { group2.Nodes[1], group2.Nodes[0], group2.Nodes[1] }, group2.List);
            Assert.Same(group2.Nodes[1], Assert.Single(group2.One));
            Assert.Empty(group2.Empty);
        }

        [Fact]
        public void SerializerSaveThenOpenGivesTheRoot()
        {
            var node = new Node();
            var stream = new MemoryStream();
            var serializer = new Serializer();
            serializer.Save(stream, new Frame { Start = node, End = node });
            stream.Position = 0;

            // Open<Frame> returns the root itself, already typed, rather than an array of every
            // object.
            var frame = serializer.Open<Frame>(stream);

            Assert.NotNull(frame.Start);
            Assert.Same(frame.Start, frame.End);
            Assert.Null(frame.Next);
        }
    }
}
