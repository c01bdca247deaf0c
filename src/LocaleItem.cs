/*
 * One locale's translation of a resource: its text, translation status, quality status and error
 * note, serialized to XML as short attribute names. Setting Text recomputes both statuses from
 * whether the text has non-blank content. Every public setter except Locale raises Changed so
 * listeners can react, and ClearChanged turns a Changed translation status back into Translated or
 * ToBeTranslated.
 */
using System;

using System.Xml ;
using System.Xml.Serialization;

namespace Babylon {
  [Serializable()]
  public class LocaleItem {
    private string _locale ;
    private string _text ;
    private TranslationStatus _translationStatus ;
    private QualityStatus _qualityStatus ;
    private string _error ;


    #region Constructor
    /// <summary>
    /// Parameterless so XmlSerializer can create the object; the fields keep their defaults and no
    /// statuses are computed.
    /// </summary>
    public LocaleItem(){
    }
    /// <summary>
    /// A null or blank locale is rejected. The text may be null, and the statuses are derived from
    /// it without raising Changed.
    /// </summary>
    public LocaleItem(string locale, string text) {
      if ( locale == null )
        throw new ArgumentNullException ( "locale" ) ;
      if ( locale.Trim ( ).Length == 0 )
        throw new ArgumentException ( "locale cannot be empty string" ) ;

      this._locale = locale;
      this._text = text;
      RefreshStatus ( ) ;
    }
    #endregion

    #region Properties
    [XmlAttribute("lc")]
    public string Locale {
      get { return this._locale; }
      set {
        if ( value == null )
          throw new ArgumentNullException ( "value" ) ;
        if ( value.Trim ( ).Length == 0 )
          throw new ArgumentException ( "value cannot be empty string" ) ;

        this._locale = value;
      }
    }

    [XmlAttribute("tx")]
    public string Text {
      get { return this._text; }
      set { 
        this._text = value; 
        RefreshStatus ( ) ;
        FireChanged ( ) ;
      }
    }

    [XmlAttribute("er")]
    public string Error {
      get { return this._error; }
      set { 
        this._error = value; 
        FireChanged ( ) ;
      }
    }

    [XmlAttribute("ts")]
    public TranslationStatus TranslationStatus {
      get { return this._translationStatus ; }
      set { 
        this._translationStatus = value ; 
        FireChanged ( ) ;
      }
    }

    [XmlAttribute("qs")]
    public QualityStatus QualityStatus {
      get { return this._qualityStatus; }
      set { 
        this._qualityStatus = value ;
        FireChanged ( ) ;
      }
    }
    #endregion

    /// <summary>
    /// Whitespace counts as empty: "  " gives ToBeTranslated and NotApplicable, while "Bonjour"
    /// gives Translated and ToReview. Any earlier status, including Changed, is overwritten.
    /// </summary>
    private void RefreshStatus ( ) {
      if ( this._text != null && this._text.Trim ( ).Length > 0 ) {
        this._translationStatus = TranslationStatus.Translated ;
        this._qualityStatus = QualityStatus.ToReview ;
      } else {
        this._translationStatus = TranslationStatus.ToBeTranslated ;
        this._qualityStatus = QualityStatus.NotApplicable ;
      }
    }

    /// <summary>
    /// Only the translation status moves; the quality status is left as it is, and nothing is
    /// raised when the status was not Changed.
    /// </summary>
    public void ClearChanged ( ) {
      if ( this._translationStatus != TranslationStatus.Changed )
        return ;

      if ( this._text != null && this._text.Trim ( ).Length > 0 ) {
        this._translationStatus = TranslationStatus.Translated ;
      } else {
        this._translationStatus = TranslationStatus.ToBeTranslated ;
      }

      FireChanged ( ) ;
    }

    public event EventHandler Changed ;
    /// <summary>
    /// Does nothing when no handler is attached.
    /// </summary>
    private void FireChanged ( ) {
      if ( Changed != null ) {
        Changed ( this, new EventArgs ( ) ) ;
      }
    }
  }
}
