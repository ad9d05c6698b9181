using System;

namespace PrineZo.CuzkVyhledat
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlType(Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9")]
    [System.Diagnostics.DebuggerStepThrough()]
    public class NajdiPravoStavbyResponseType : System.ComponentModel.INotifyPropertyChanged {
        private ZpravaServeruType[] vysledekField;
    
        private PravoStavbyType[] pravoStavbyListField;
    
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("zprava", Namespace="http://katastr.cuzk.cz/commonTypes/v2.9", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public ZpravaServeruType[] vysledek
        {
            get
            {
                return this.vysledekField;
            }
            set
            {
                this.vysledekField = value;
                this.RaisePropertyChanged("vysledek");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("pravoStavby", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public PravoStavbyType[] PravoStavbyList
        {
            get
            {
                return this.pravoStavbyListField;
            }
            set
            {
                this.pravoStavbyListField = value;
                this.RaisePropertyChanged("PravoStavbyList");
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
