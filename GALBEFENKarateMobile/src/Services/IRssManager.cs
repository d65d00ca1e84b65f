/*
 * Declares a disposable RSS feed source with a settable Url, a fetch method and the items it
 * exposes. Each item is a value-type struct of date, title, description and link.
 */
using System;
using System.Collections.Generic;

namespace GALBEFEN.Karate.Mobile.Services
{
    public interface IRssManager: IDisposable
    {
        IEnumerable<RssItem> RssItems { get; }
        string Url { get; set; }
        IEnumerable<RssItem> GetFeed();
    }

    public struct RssItem
    {
        public DateTime Date;
        public string Title;
        public string Description;
        public string Link; 
    }
}
