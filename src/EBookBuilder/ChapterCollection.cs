using System;
using System.Collections.Generic;

namespace EBookBuilder
{
    /// <summary>
    /// 章节集合
    /// </summary>
    [Serializable]
    public class ChapterCollection : List<Chapter>
    {
        public ChapterCollection() { }

        public ChapterCollection(IEnumerable<Chapter> chapters) : base(chapters) { }
    }
}
