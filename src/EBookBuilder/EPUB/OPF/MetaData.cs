/*
 * Holds the Dublin Core metadata for a package document and renders it as an OPF metadata block.
 * The constructor fills most fields from a Book plus fixed defaults, the properties allow
 * overrides afterwards, and ToString writes every field into its element in one pass. Identifier
 * and Subject are never set by the constructor, so they render empty unless assigned before
 * ToString.
 */
using System;

namespace EBookBuilder.EPUB.OPF
{
	public class MetaData
	{
		/// <summary>
		/// Each backing field starts as null. String.Format renders a null argument as an empty
		/// string, so an unset field yields an empty element rather than an error.
		/// </summary>
		private string title;
		private string creator;
		private string subject;
		private string description;
		private string contributor;
		private string date;
		private string type;
		private string format;
		private string identifier;
		private string source;
		private string language;
		private string relation;
		private string coverage;
		private string rights;
		private string publisher;
		private string builder;
		private string builderVersion;

		public string Title
		{
			get
			{
				return this.title;
			}
			set
			{
				this.title = value;
			}
		}

		public string Creator
		{
			get
			{
				return this.creator;
			}
			set
			{
				this.creator = value;
			}
		}

		public string Subject
		{
			get
			{
				return this.subject;
			}
			set
			{
				this.subject = value;
			}
		}

		public string Description
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description = value;
			}
		}

		public string Contributor
		{
			get
			{
				return this.contributor;
			}
			set
			{
				this.contributor = value;
			}
		}

		public string Date
		{
			get
			{
				return this.date;
			}
			set
			{
				this.date = value;
			}
		}

		public string Type
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
			}
		}

		public string Format
		{
			get
			{
				return this.format;
			}
			set
			{
				this.format = value;
			}
		}

		public string Identifier
		{
			get
			{
				return this.identifier;
			}
			set
			{
				this.identifier = value;
			}
		}

		public string Source
		{
			get
			{
				return this.source;
			}
			set
			{
				this.source = value;
			}
		}

		public string Language
		{
			get
			{
				return this.language;
			}
			set
			{
				this.language = value;
			}
		}

		public string Relation
		{
			get
			{
				return this.relation;
			}
			set
			{
				this.relation = value;
			}
		}

		public string Coverage
		{
			get
			{
				return this.coverage;
			}
			set
			{
				this.coverage = value;
			}
		}

		public string Rights
		{
			get
			{
				return this.rights;
			}
			set
			{
				this.rights = value;
			}
		}

		public string Publisher
		{
			get
			{
				return this.publisher;
			}
			set
			{
				this.publisher = value;
			}
		}

		public string Builder
		{
			get
			{
				return this.builder;
			}
			set
			{
				this.builder = value;
			}
		}

		public string Builder_version
		{
			get
			{
				return this.builderVersion;
			}
			set
			{
				this.builderVersion = value;
			}
		}

		/// <summary>
		/// With a null book nothing is assigned and every property stays null, so ToString then
		/// produces all seventeen elements empty.
		/// </summary>
		public MetaData(Book book)
		{
			if (book != null)
			{
				this.Title = book.BookName;
				this.Language = "zh-CN";
				this.Creator = book.Author;
				this.Publisher = "小书童";
				this.Description = string.Empty;
				this.Coverage = string.Empty;
				this.Source = "http://www.bookhelper.example/";
				// Uses the local clock, formatted as a four-digit year, two-digit month and
				// two-digit day joined by hyphens.
				this.Date = DateTime.Now.ToString("yyyy-MM-dd");
				this.Rights = "本电子书由小书童生成，更多详情请访问 http://www.bookhelper.example/";
				this.Contributor = string.Empty;
				this.Type = "[type]";
				this.Format = string.Empty;
				this.Relation = string.Empty;
				// Builder copies whatever Publisher holds at this moment, so this must come after
				// the Publisher assignment; moving it earlier would leave Builder null.
				this.Builder = this.Publisher;
				this.Builder_version = string.Empty;
			}
		}

		/// <summary>
		/// Builds a composite format template line by line, then fills it in a single string.Format
		/// call. Every element line starts with CRLF, so the result itself begins with a line
		/// break.
		/// </summary>
		public override string ToString()
		{
			string text = "\r\n<metadata xmlns:dc=\"http://purl.org/dc/elements/1.1/\" xmlns:opf=\"http://www.idpf.org/2007/opf\">";
			text += "\r\n<dc:title>{0}</dc:title>";
			// The identifier element always carries id PrimaryID and the ISBN scheme attribute,
			// whatever value Identifier holds.
			text += "\r\n<dc:identifier id=\"PrimaryID\" opf:scheme=\"ISBN\">{1}</dc:identifier>";
			text += "\r\n<dc:language>{2}</dc:language>";
			text += "\r\n<dc:creator>{3}</dc:creator>";
			text += "\r\n<dc:publisher>{4}</dc:publisher>";
			text += "\r\n<dc:description>{5}</dc:description>";
			text += "\r\n<dc:coverage>{6}</dc:coverage>";
			text += "\r\n<dc:source>{7}</dc:source>";
			text += "\r\n<dc:date>{8}</dc:date>";
			text += "\r\n<dc:rights>{9}</dc:rights>";
			text += "\r\n<dc:subject>{10}</dc:subject>";
			text += "\r\n<dc:contributor>{11}</dc:contributor>";
			text += "\r\n<dc:type>{12}</dc:type>";
			text += "\r\n<dc:format>{13}</dc:format>";
			text += "\r\n<dc:relation>{14}</dc:relation>";
			text += "\r\n<dc:builder>{15}</dc:builder>";
			text += "\r\n<dc:builder_version>{16}</dc:builder_version>";
			text += "\r\n</metadata>";
			// Argument order must match the placeholder indices 0 through 16, not the order of the
			// fields. For example, index 10 is Subject although Subject is declared third. A new
			// element needs both a new index and an argument at that same position, since a
			// placeholder without a matching argument throws FormatException.
			return string.Format(text, new object[]
			{
				this.Title,
				this.Identifier,
				this.Language,
				this.Creator,
				this.Publisher,
				this.Description,
				this.Coverage,
				this.Source,
				this.Date,
				this.Rights,
				this.Subject,
				this.Contributor,
				this.Type,
				this.Format,
				this.Relation,
				this.Builder,
				this.Builder_version
			});
		}
	}
}
