// Stand-in for the iTextSharp 5 XMLWorker types that the reports (ERSReport) call (absent from
// iTextSharp.LGPLv2.Core): a thin facade that hands the HTML to the port's HtmlWorker.ParseToList.
// HtmlWorker has its own tag set and reads inline style attributes itself, so the tag factory,
// CSS appliers and CSS files only give the callers' shapes; none is applied.
using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.tool.xml.css;
using iTextSharp.tool.xml.html;
using iTextSharp.tool.xml.pipeline.css;

namespace iTextSharp.tool.xml
{
    public interface IPipeline
    {
        void Process(string html, List<IElement> elements);
    }

    public interface IElementHandler
    {
        void Add(IElement element);
    }

    public class ElementList : List<IElement>, IElementHandler
    {
    }

    public class XMLWorker
    {
        readonly IPipeline pipeline;

        public XMLWorker(IPipeline pipeline, bool parseHtml)
        {
            this.pipeline = pipeline;
        }

        internal void Parse(string html) => pipeline.Process(html, null);
    }

    public static class XMLWorkerHelper
    {
        public static ICssFile GetCSS(Stream input) => new CssFile();
    }
}

namespace iTextSharp.tool.xml.css
{
    public interface ICssFile
    {
    }

    class CssFile : ICssFile
    {
    }

    public class StyleAttrCSSResolver : ICSSResolver
    {
        public void AddCss(ICssFile file)
        {
        }
    }
}

namespace iTextSharp.tool.xml.html
{
    public interface ITagProcessorFactory
    {
    }

    public static class Tags
    {
        class HtmlTags : ITagProcessorFactory { }

        public static ITagProcessorFactory GetHtmlTagProcessorFactory() => new HtmlTags();
    }

    public class CssAppliersImpl
    {
        public CssAppliersImpl(FontFactoryImp fontProvider)
        {
        }
    }
}

namespace iTextSharp.tool.xml.parser
{
    public class XMLParser
    {
        readonly XMLWorker worker;

        public XMLParser(XMLWorker worker)
        {
            this.worker = worker;
        }

        public void Parse(Stream input) => worker.Parse(new StreamReader(input).ReadToEnd());
    }
}

namespace iTextSharp.tool.xml.pipeline
{
    public abstract class AbstractPipeline : IPipeline
    {
        protected readonly IPipeline next;

        protected AbstractPipeline(IPipeline next)
        {
            this.next = next;
        }

        public virtual void Process(string html, List<IElement> elements) => next?.Process(html, elements);
    }
}

namespace iTextSharp.tool.xml.pipeline.css
{
    public interface ICSSResolver
    {
        void AddCss(ICssFile file);
    }

    public class CssResolverPipeline : pipeline.AbstractPipeline
    {
        public CssResolverPipeline(ICSSResolver resolver, IPipeline next) : base(next)
        {
        }
    }
}

namespace iTextSharp.tool.xml.pipeline.html
{
    public class HtmlPipelineContext
    {
        public HtmlPipelineContext(CssAppliersImpl cssAppliers)
        {
        }

        public HtmlPipelineContext SetTagFactory(ITagProcessorFactory factory) => this;

        public HtmlPipelineContext AutoBookmark(bool autoBookmark) => this;
    }

    public class HtmlPipeline : pipeline.AbstractPipeline
    {
        public HtmlPipeline(HtmlPipelineContext context, IPipeline next) : base(next)
        {
        }

        public override void Process(string html, List<IElement> elements) =>
            next?.Process(html, Lines(HtmlWorker.ParseToList(new StringReader(html), new StyleSheet())));

        // XMLWorker hands on each line of a paragraph and each <br /> as an element of its own, and
        // the callers take one element per line; HtmlWorker keeps them in one paragraph.
        static List<IElement> Lines(List<IElement> parsed)
        {
            var lines = new List<IElement>();
            foreach (var element in parsed)
            {
                if (!(element is Paragraph paragraph))
                {
                    lines.Add(element);
                    continue;
                }
                var line = new Paragraph(paragraph.Leading);
                foreach (var chunk in paragraph.Chunks)
                    if (chunk.Content == "\n")
                    {
                        if (line.Count > 0)
                            lines.Add(line);
                        lines.Add(chunk);
                        line = new Paragraph(paragraph.Leading);
                    }
                    else
                        line.Add(chunk);
                if (line.Count > 0)
                    lines.Add(line);
            }
            return lines;
        }
    }
}

namespace iTextSharp.tool.xml.pipeline.end
{
    public class ElementHandlerPipeline : pipeline.AbstractPipeline
    {
        readonly IElementHandler handler;

        public ElementHandlerPipeline(IElementHandler handler, IPipeline next) : base(next)
        {
            this.handler = handler;
        }

        public override void Process(string html, List<IElement> elements)
        {
            foreach (var element in elements)
                handler.Add(element);
        }
    }
}

namespace iTextSharp.tool.xml.pipeline.css.resolver
{
    // Only so that the reports' using line for this namespace resolves; nothing here is called.
    static class NamespaceHolder
    {
    }
}
