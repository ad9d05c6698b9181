namespace PrineZo.CuzkVyhledat
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", IncludeInSchema=false)]
    public enum ItemsChoiceType
    {
        
        katastrUzemiKod,
        
        kmenoveCislo,
        
        parcelaId,
        
        poddeleni,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/commonTypes/v2.9", IncludeInSchema=false)]
    public enum ItemsChoiceType1
    {
        
        castObceKod,
        
        cisloDomovni,
        
        parcelaIdentifikacni,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", IncludeInSchema=false)]
    public enum ItemsChoiceType2
    {
        
        castObceKod,
        
        cisloDomovni,
        
        cisloJednotky,
        
        jednotkaId,
        
        stavbaId,
        
        typStavbyKod,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", IncludeInSchema=false)]
    public enum ItemsChoiceType3
    {
        
        castObceKod,
        
        cisloDomovni,
        
        stavbaId,
        
        typStavbyKod,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", IncludeInSchema=false)]
    public enum ItemsChoiceType4
    {
        
        adresniUdaje,
        
        datumNarozeni,
        
        ico,
        
        jmeno,
        
        nazev,
        
        prijmeni,
        
        rc,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", IncludeInSchema=false)]
    public enum ItemsChoiceType5
    {
        
        katastrUzemiKod,
        
        kmenoveCislo,
        
        parcelaId,
        
        poddeleni,
        
        pravoStavbyId,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", IncludeInSchema=false)]
    public enum ItemsChoiceType6
    {
        
        poradoveCislo,
        
        praresKod,
        
        rizeniId,
        
        rizeniTyp,
        
        rok,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/baseTypes/v2.9")]
    public enum AnoNeType {
        
        [System.Xml.Serialization.XmlEnumAttribute("a")]
        Yes,
        
        [System.Xml.Serialization.XmlEnumAttribute("n")]
        No,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/baseTypes/v2.9")]
    public enum CpCeType {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/baseTypes/v2.9")]
    public enum DruhCislovaniParType {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/baseTypes/v2.9")]
    public enum StavbaSoucastiType {
        
        [System.Xml.Serialization.XmlEnumAttribute("R")]
        Principal,
        
        [System.Xml.Serialization.XmlEnumAttribute("P")]
        Component,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/baseTypes/v2.9")]
    public enum TypVlastnikaType {
        
        OFO,
        
        OPO,
        
        BSM,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/baseTypes/v2.9")]
    public enum ParcelaTypeType {
        
        PKN,
        
        PZE,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/baseTypes/v2.9")]
    public enum ZpravaServeruTypeType {
        
        INFORMACE,
        
        VAROVANI,
        
        CHYBA,
    }
}
