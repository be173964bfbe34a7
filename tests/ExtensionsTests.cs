/*
 * Checks two extension methods: MessageEx lists every message in an exception chain, outermost
 * first, followed by only the outer stack trace; ToStream returns a rewound stream holding the
 * image in the requested format.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Xunit;

namespace WELROFEN.CompileResourcesNet.Tests
{
    public class ExtensionsTests
    {
        /// <summary>
        /// Throwing and catching sets StackTrace, which a newly built exception lacks.
        /// </summary>
        static Exception Thrown(Exception ex)
        {
            try { throw ex; }
            catch (Exception caught) { return caught; }
        }

        [Fact]
        public void MessageExJoinsEveryMessageThenOnlyTheOuterStackTrace()
        {
            var inner = Thrown(new Exception("inner"));
            // The chain runs outer, middle, inner, so the expected text needs all three messages
            // in that order.
            var outer = Thrown(new Exception("outer", Thrown(new Exception("middle", inner))));
            Assert.Equal("outer\nmiddle\ninner\n\nStack Trace:\n" + outer.StackTrace, outer.MessageEx());
        }

        [Fact]
        public void MessageExOfAnExceptionWithoutInnerOne()
        {
            // This exception is never thrown, so nothing follows the header.
            Assert.Equal("only\n\nStack Trace:\n", new Exception("only").MessageEx());
        }

        [Fact]
        public void ToStreamIsRewoundAndLoadsBackInTheFormat()
        {
            using (var bitmap = new Bitmap(3, 2))
            using (var stream = bitmap.ToStream(ImageFormat.Png))
            {
                // The caller must be able to read from the start without seeking first.
                Assert.Equal(0, stream.Position);
                using (var loaded = Image.FromStream(stream))
                {
                    Assert.Equal(bitmap.Size, loaded.Size);
                    Assert.Equal(ImageFormat.Png, loaded.RawFormat);
                }
            }
        }
    }
}
