using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace WELROFEN.CompileResourcesNet
{
    public static class Extensions
    {

        /// <summary>
        /// Iterates an exception's InnerExceptions and returns the accumulated Message.
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <returns>Accumulated messages</returns>
        public static string MessageEx(this Exception ex)
        {
            var full = ex.Message;
            var innerEx = ex.InnerException;
            while (innerEx != null)
            {
                full += ("\n" + innerEx.Message);
                innerEx = innerEx.InnerException;
            }
            // Only the outermost exception's stack trace is appended, after a blank line.
            full += "\n\nStack Trace:\n" + ex.StackTrace;
            return full;
        }
        
        /// <summary>
        /// Converts Image to Stream
        /// </summary>
        public static Stream ToStream(this Image image, ImageFormat format)
        {
            var stream = new MemoryStream();
            image.Save(stream, format);
            // Save leaves the position at the end, so rewind or a reader gets no bytes; the caller
            // owns and must dispose the stream.
            stream.Position = 0;
            return stream;
        }
    }
}
