using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Babylon {
  /// <summary>
  /// One entry of a resource file with its text in each locale. Items sort by resource file and
  /// name, the order the projects keep for BinarySearch. The short XML names below form the saved
  /// file format, as LocaleItem's do.
  /// </summary>
  [Serializable()]
  public class ResourceItem : IComparable<ResourceItem> {
    /// <summary>
    /// Locale under which the neutral text is kept. Lists of locales name the neutral language "",
    /// which LocaleItem rejects, so both names lead here.
    /// </summary>
    public const string NeutralLocale = "nn-nn" ;

    private string _resourceName ;
    private string _name ;
    private bool _doNotTranslate ;
    private int _width ;
    private int _height ;
    private List<LocaleItem> _localeItems = new List<LocaleItem> ( ) ;

    /// <summary>
    /// Needed by XmlSerializer.
    /// </summary>
    public ResourceItem ( ) {
    }

    /// <summary>
    /// A translatable item starts with DoNotTranslate off.
    /// </summary>
    public ResourceItem ( string resourceName, string name, bool translatable ) {
      if ( resourceName == null )
        throw new ArgumentNullException ( "resourceName" ) ;
      if ( name == null )
        throw new ArgumentNullException ( "name" ) ;

      this._resourceName = resourceName ;
      this._name = name ;
      this._doNotTranslate = !translatable ;
    }

    /// <summary>
    /// The neutral .resx file the item comes from, relative to its project.
    /// </summary>
    [XmlAttribute ( "rn" )]
    public string ResourceName {
      get { return this._resourceName ; }
      set { this._resourceName = value ; }
    }

    [XmlAttribute ( "n" )]
    public string Name {
      get { return this._name ; }
      set { this._name = value ; }
    }

    /// <summary>
    /// The property part of the name: "button1.Text" is a Text, "label1.ToolTip" a Tooltip; a name
    /// without a property part is a plain string, which counts as a Text. Any other property is
    /// named as it stands.
    /// </summary>
    [XmlIgnore]
    public string ResourceCategory {
      get {
        int dot = this._name.LastIndexOf ( '.' ) ;
        if ( dot < 0 )
          return "Text" ;
        string property = this._name.Substring ( dot + 1 ) ;
        foreach ( string category in new string[] { "Caption", "Text", "Tooltip", "EditMask" } ) {
          if ( string.Equals ( property, category, StringComparison.OrdinalIgnoreCase ) )
            return category ;
        }
        return property ;
      }
    }

    [XmlAttribute ( "dnt" )]
    public bool DoNotTranslate {
      get { return this._doNotTranslate ; }
      set {
        if ( this._doNotTranslate == value )
          return ;
        this._doNotTranslate = value ;
        FireChanged ( ) ;
      }
    }

    [XmlAttribute ( "w" )]
    public int Width {
      get { return this._width ; }
      set { this._width = value ; }
    }

    [XmlAttribute ( "h" )]
    public int Height {
      get { return this._height ; }
      set { this._height = value ; }
    }

    /// <summary>
    /// The texts per locale, for XmlSerializer; assigning hooks each item's Changed.
    /// </summary>
    [XmlElement ( "li" )]
    public LocaleItem[] LocaleItems {
      get { return this._localeItems.ToArray ( ) ; }
      set {
        this._localeItems.Clear ( ) ;
        foreach ( LocaleItem localeItem in value ) {
          AddLocaleItem ( localeItem ) ;
        }
      }
    }

    private static string GetLocaleKey ( string locale ) {
      return ( locale == null || locale.Length == 0 ) ? NeutralLocale : locale ;
    }

    public LocaleItem GetLocaleItem ( string locale ) {
      string key = GetLocaleKey ( locale ) ;
      return this._localeItems.Find ( delegate ( LocaleItem item ) { return item.Locale == key ; } ) ;
    }

    public void RemoveLocaleItem ( string locale ) {
      LocaleItem localeItem = GetLocaleItem ( locale ) ;
      if ( localeItem != null ) {
        localeItem.Changed -= this.localeItem_Changed ;
        this._localeItems.Remove ( localeItem ) ;
        FireChanged ( ) ;
      }
    }

    /// <summary>
    /// Sets the text of a locale, adding its item when missing. A user's change of the neutral text
    /// (keepTranslationStatus false) marks every translation Changed; texts read from files or
    /// imported keep the statuses as they are. An unchanged text changes nothing.
    /// </summary>
    public void SetLocaleText ( string locale, string text, bool keepTranslationStatus ) {
      string key = GetLocaleKey ( locale ) ;
      LocaleItem localeItem = GetLocaleItem ( key ) ;
      if ( localeItem == null ) {
        AddLocaleItem ( new LocaleItem ( key, text ) ) ;
        FireChanged ( ) ;
      } else if ( localeItem.Text != text ) {
        localeItem.Text = text ;
      } else {
        return ;
      }

      if ( key == NeutralLocale && !keepTranslationStatus ) {
        foreach ( LocaleItem translation in this._localeItems ) {
          if ( translation.Locale != NeutralLocale && translation.TranslationStatus == TranslationStatus.Translated ) {
            translation.TranslationStatus = TranslationStatus.Changed ;
          }
        }
      }
    }

    /// <summary>
    /// Summary over the given locales, the neutral one left out: DoNotTranslate wins, then any
    /// Changed translation; otherwise all, none or part of them are translated.
    /// </summary>
    public TranslationStatus GetTranslationStatus ( List<string> locales ) {
      if ( this._doNotTranslate )
        return TranslationStatus.DoNotTranslate ;

      int translated = 0 ;
      int toBeTranslated = 0 ;
      foreach ( string locale in locales ) {
        if ( GetLocaleKey ( locale ) == NeutralLocale )
          continue ;
        LocaleItem localeItem = GetLocaleItem ( locale ) ;
        TranslationStatus status = localeItem == null ? TranslationStatus.ToBeTranslated : localeItem.TranslationStatus ;
        if ( status == TranslationStatus.Changed )
          return TranslationStatus.Changed ;
        if ( status == TranslationStatus.Translated )
          translated++ ;
        else
          toBeTranslated++ ;
      }

      if ( translated == 0 )
        return TranslationStatus.ToBeTranslated ;
      return toBeTranslated == 0 ? TranslationStatus.Translated : TranslationStatus.PartiallyTranslated ;
    }

    /// <summary>
    /// The most pressing quality status of the given locales' translations: Error before Warning
    /// before ToReview before AutoTranslated before Approved, and None when no translation has a
    /// status.
    /// </summary>
    public QualityStatus GetQualityStatus ( List<string> locales ) {
      QualityStatus[] order = { QualityStatus.Error, QualityStatus.Warning, QualityStatus.ToReview, QualityStatus.AutoTranslated, QualityStatus.Approved } ;
      List<QualityStatus> found = new List<QualityStatus> ( ) ;
      foreach ( string locale in locales ) {
        LocaleItem localeItem = GetLocaleKey ( locale ) == NeutralLocale ? null : GetLocaleItem ( locale ) ;
        if ( localeItem != null )
          found.Add ( localeItem.QualityStatus ) ;
      }
      foreach ( QualityStatus status in order ) {
        if ( found.Contains ( status ) )
          return status ;
      }
      return QualityStatus.None ;
    }

    public int CompareTo ( ResourceItem other ) {
      int result = string.CompareOrdinal ( this._resourceName, other._resourceName ) ;
      return result != 0 ? result : string.CompareOrdinal ( this._name, other._name ) ;
    }

    /// <summary>
    /// Raised when a text, status or flag of the item changes.
    /// </summary>
    public event EventHandler Changed ;

    private void AddLocaleItem ( LocaleItem localeItem ) {
      localeItem.Changed += this.localeItem_Changed ;
      this._localeItems.Add ( localeItem ) ;
    }

    private void localeItem_Changed ( object sender, EventArgs e ) {
      FireChanged ( ) ;
    }

    private void FireChanged ( ) {
      if ( Changed != null ) {
        Changed ( this, new EventArgs ( ) ) ;
      }
    }
  }
}
