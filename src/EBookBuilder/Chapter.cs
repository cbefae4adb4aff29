/*
 * Represents one book chapter as a title plus either text content or a list of images, and builds
 * chapters from files. The chapter kind is not stored but derived from whether any images are
 * present, and that choice decides how the size is counted. Static factories pick a reader by file
 * extension and read unknown extensions as text. They report failures through an error string with
 * a null result.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Text;
using System.IO;



namespace EBookBuilder {
	[Serializable]
	public class Chapter{
		string title = string.Empty;
		public string Title {
			get { return title; }
			set { title = value; }
		}

		string content = string.Empty; 
		public string Content {
			get { return content; }
			set { content = value; }
		}

		List<System.Drawing.Image> imageList = new List<System.Drawing.Image>();
		public List<System.Drawing.Image> ImageList {
			get {
				return imageList;
			}
			set {
				imageList = value;
			}
		}

		/// <summary>
		/// Truncates rather than rounds, to at most two decimals; e.g. 1536 bytes gives
		/// (int)(1536/10.24)=150, shown as 1.5K, and 3,000,000 bytes gives (int)286.1=286, shown as
		/// 2.86M.
		/// </summary>
		public string ChapterSize {
			get { 
				long size = ComputeSize();
				if (size < 1024 ) return String.Format("{0}B" ,size);
				else if (size >= 1024 &&  size < (1024 * 1024)) return String.Format("{0}K" ,(int)(size / 10.24d) /100d);
				else return String.Format("{0}M" ,(int)( size / 10.24d / 1024d) / 100d);
			}
		}

		public Chapter() : this(string.Empty , string.Empty)
		{}

		public Chapter(string _title , string _content)
		{
			this.title = _title;
			this.content = _content;
		}

		/// <summary>
		/// Adds the title's bytes to either the text's bytes or, when any image is present, each
		/// image's length after re-encoding as JPEG. Text content is ignored for image chapters,
		/// and image sizes can differ from the source files.
		/// </summary>
		public long ComputeSize()
		{
			long res = 0;
			res += System.Text.Encoding.Default.GetByteCount(Title);

			if (ContentType == BookContentType.Text)
			{
				res += System.Text.Encoding.Default.GetByteCount(Content);
			}
			else if (ContentType == BookContentType.Image)
			{
				for (int i = 0 ; i < ImageList.Count ;  i ++)
				{
					Image image = ImageList[i];
					using (MemoryStream ms = new MemoryStream())
					{
						image.Save(ms , System.Drawing.Imaging.ImageFormat.Jpeg);
						res += ms.Length;
						ms.Close();
					}
					
					
				}
			}	
			return res ;
		}

		public void AppendImage(System.Drawing.Image image)
		{
			ImageList.Add(image);
		}

		/// <summary>
		/// Returns false, after writing the error message to the console, when the file cannot be
		/// loaded as a bitmap.
		/// </summary>
		public bool AppendImage(string imageFilePath)
		{
			try
			{
				Image img = new Bitmap(imageFilePath);
				this.AppendImage(img);
				return true;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				return false;
			}
		}

		public BookContentType ContentType{
			get { return ImageList.Count > 0 ? BookContentType.Image : BookContentType.Text;}
		}

		public override string ToString ()
		{
			return title;
		}
 



		/// <summary>
		/// Titles are joined with a comma, so merging into an empty-titled chapter gives a leading
		/// comma.
		/// </summary>
		public void MergerChapter(Chapter chpt)
		{
			this.Title = String.Format("{0},{1}" , this.Title , chpt.Title);
			this.Content += chpt.Content;
			this.ImageList.AddRange( chpt.ImageList.ToArray());
		}



		#region 静态方法，用于从文件创建Chapter

		public static Chapter CreateChapterFromFile(string FileName , out string errorMessage)
		{
			errorMessage = string.Empty;
			try{
				// The extension is lowercased, so ".JPG" also takes the image path. Any exception
				// from the readers becomes a null result carrying its message.
				switch(Path.GetExtension(FileName).ToLower())
				{
					case ".txt": return ReadTextFile(FileName) ;    
					case ".jpg":
					case ".png":
					case ".bmp":
					case ".ico":
					case ".gif":return CreateImageChapter(FileName); 
                default: return TryToReadFile(FileName , out errorMessage);
				}
			}
			catch(Exception ex){
				errorMessage = ex.Message;
				return null;
			}
		}
		
		
		public static Chapter TryToReadFile(string filePath , out string errorInfo)
		{
			errorInfo = string.Empty;
			try{
				return ReadTextFile(filePath);
			}
			catch(Exception ex){
				errorInfo = ex.Message;
				return null;
			}
		}

		public static Chapter ReadTextFile(string filePath)
		{

			using (System.IO.FileStream fs = new System.IO.FileStream(filePath , System.IO.FileMode.Open , System.IO.FileAccess.Read))
			{
				// Text is decoded with the system default encoding, the same one ComputeSize uses
				// to count bytes.
				System.IO.StreamReader reader = new System.IO.StreamReader(fs ,System.Text.Encoding.Default);
				string res = reader.ReadToEnd();
				reader.Close();
				reader.Dispose();
				return new Chapter{Title = System.IO.Path.GetFileNameWithoutExtension(filePath) , Content = res} ;    
				
			}
		}

		public static Chapter CreateImageChapter(string imagePath)
		{
			Chapter res = new Chapter();
			res.Title = Path.GetFileNameWithoutExtension(imagePath);
			// The cast throws if the loaded image is not a Bitmap, and CreateChapterFromFile turns
			// that into a null result.
			Bitmap bt = (Bitmap)ImageTool.ReadImageFromFile(imagePath);
			res.ImageList.Add(bt);
			return res ; 
		}

		
		
		#endregion

	}
}
