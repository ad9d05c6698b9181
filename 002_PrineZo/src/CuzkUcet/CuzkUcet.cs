using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace PrineZo.CuzkUcet
{
  [GeneratedCode("System.Xml", "4.8.4084.0")]
  [DebuggerStepThrough]
  [Serializable]
  [XmlType(Namespace = "http://katastr.cuzk.cz/commonTypes/v2.9")]
  public class StavSluzbyType : INotifyPropertyChanged
  {
    private string verzeField;
    private string prihlasovaciJmenoField;
    private DateTime zpracovanoField;
    private bool zpracovanoFieldSpecified;

    [XmlElement(Order = 0)]
    public string verze
    {
      get
      {
        return this.verzeField;
      }
      set
      {
        this.verzeField = value;
        this.RaisePropertyChanged("verze");
      }
    }

    [XmlElement(Order = 1)]
    public string prihlasovaciJmeno
    {
      get
      {
        return this.prihlasovaciJmenoField;
      }
      set
      {
        this.prihlasovaciJmenoField = value;
        this.RaisePropertyChanged("prihlasovaciJmeno");
      }
    }

    [XmlElement(Order = 2)]
    public DateTime zpracovano
    {
      get
      {
        return this.zpracovanoField;
      }
      set
      {
        this.zpracovanoField = value;
        this.RaisePropertyChanged("zpracovano");
      }
    }

    [XmlIgnore]
    public bool zpracovanoSpecified
    {
      get
      {
        return this.zpracovanoFieldSpecified;
      }
      set
      {
        this.zpracovanoFieldSpecified = value;
        this.RaisePropertyChanged("zpracovanoSpecified");
      }
    }

    /// <summary>
    /// Vyskytuje se při změně objektu.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler propertyChanged = this.PropertyChanged;

      if (propertyChanged == null)
        return;
      propertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  [DebuggerStepThrough]
  [GeneratedCode("System.Xml", "4.8.4084.0")]
  [XmlType(Namespace = "http://katastr.cuzk.cz/commonTypes/v2.9")]
  [XmlInclude(typeof(StavWSRequestType1))]
  [Serializable]
  public abstract class StavWSRequestType : INotifyPropertyChanged
  {
    /// <summary>
    /// Vyskytuje se při změně objektu.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler propertyChanged = this.PropertyChanged;

      if (propertyChanged == null)
        return;
      propertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
