/*
 * Produces the OPF package document of an EPUB 2.0 book: CreateOpf builds the metadata, manifest
 * and spine from a Book, plus a guide made without it, and ToString joins their XML inside a
 * package element.
 */
using System;

namespace EBookBuilder.EPUB
{
    public class OpfTool
    {
        private OPF.MetaData metaData;
        private OPF.Manifest manifest;
        private OPF.Spine spine;
        private OPF.Guide guide;

        public OPF.MetaData MetaData
        {
            get { return this.metaData; }
            set { this.metaData = value; }
        }

        public OPF.Manifest Manifest
        {
            get { return this.manifest; }
            set { this.manifest = value; }
        }

        public OPF.Spine Spine
        {
            get { return this.spine; }
            set { this.spine = value; }
        }

        public OPF.Guide Guide
        {
            get { return this.guide; }
            set { this.guide = value; }
        }

        /// <summary>
        /// The private constructor forces use of CreateOpf, which sets all four parts; ToString
        /// throws if any part is null.
        /// </summary>
        private OpfTool()
        {
        }

        public static OpfTool CreateOpf(Book book)
        {
            // A null book is rejected before any part is built.
            if (book == null)
                throw new Exception("必须指定Book对象！");

            OpfTool ret = new OpfTool();
            ret.MetaData = new OPF.MetaData(book);
            ret.Manifest = new OPF.Manifest(book);
            ret.Spine = new OPF.Spine(book);
            ret.Guide = new OPF.Guide();

            return ret;
        }

        public override string ToString()
        {
            string ret = @"<?xml version=""1.0"" encoding=""UTF-8"" ?>";
            // Per OPF 2.0, unique-identifier names the id of a dc:identifier, so the metadata
            // output must carry id PrimaryID.
            ret += "\r\n<package version=\"2.0\" unique-identifier=\"PrimaryID\" xmlns=\"http://www.idpf.org/2007/opf\">";
            // Parts follow the order OPF 2.0 requires: metadata, manifest, spine, guide.
            ret += this.MetaData.ToString();
            ret += this.Manifest.ToString();
            ret += this.Spine.ToString();
            ret += this.Guide.ToString();
            ret += "\r\n</package>";
            return ret;
        }
    }
}
