using System;

namespace PrineZo.CuzkVyhledat
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlType(Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9")]
    [System.Diagnostics.DebuggerStepThrough()]
    public class NajdiStavbuRequestType : System.ComponentModel.INotifyPropertyChanged {
        private string[] itemsField;
    
        private ItemsChoiceType3[] itemsElementNameField;
    
        private System.DateTime datumKField;
    
        private bool datumKFieldSpecified;
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typStavbyKod", typeof(string), DataType="positiveInteger", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("castObceKod", typeof(string), DataType="positiveInteger", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("cisloDomovni", typeof(string), DataType="positiveInteger", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("stavbaId", typeof(string), DataType="positiveInteger", Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType3[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
                this.RaisePropertyChanged("ItemsElementName");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime datumK
        {
            get
            {
                return this.datumKField;
            }
            set
            {
                this.datumKField = value;
                this.RaisePropertyChanged("datumK");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool datumKSpecified
        {
            get
            {
                return this.datumKFieldSpecified;
            }
            set
            {
                this.datumKFieldSpecified = value;
                this.RaisePropertyChanged("datumKSpecified");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
