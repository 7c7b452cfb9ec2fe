/*
 * Names a reference library on the device to copy into a local directory under an output file
 * name.
 */
using System;

namespace CxFLoader
{
    public class RetrieveReferenceLibraryCommand : ICommand
    {
        private string referenceLibrary;
        private string path;
        private string outputFilename;

        /// <summary>
        /// Derives the output name by replacing ".LIB" with ".cxf", case-sensitively: "REDS.LIB"
        /// gives "REDS.cxf", while "reds.lib" stays unchanged. A null library name throws here.
        /// </summary>
        public RetrieveReferenceLibraryCommand(string referenceLibrary, string path)
        {
            this.referenceLibrary = referenceLibrary;
            this.path = path;
            this.outputFilename = referenceLibrary.Replace(".LIB", ".cxf");
        }

        public RetrieveReferenceLibraryCommand(string referenceLibrary, string path, string outputFilename)
        {
            this.referenceLibrary = referenceLibrary;
            this.path = path;
            this.outputFilename = outputFilename;
        }

        public string Identifier
        {
            get { return "RetrieveReferenceLibrary " + referenceLibrary; }
        }

        public void AcceptVisitor(ICommandVisitor visitor)
        {
            visitor.VisitRetrieveColorLibraryCommand(this);
        }

        public string ReferenceLibraryName
        {
            get { return referenceLibrary; }
        }

        /// <summary>
        /// The local destination directory, passed with OutputFilename to the instrument's retrieve
        /// call.
        /// </summary>
        public string Directory
        {
            get { return path; }
        }

        public string OutputFilename
        {
            get { return outputFilename; }
        }
    }
}
