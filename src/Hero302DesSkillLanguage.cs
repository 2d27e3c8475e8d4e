    /// <summary>
    /// Returns fixed localized text for an arrow-volley area skill. The figures of 16 arrows per
    /// fury and 30% of the unit's attack are literals copied into every translation, not values
    /// read from BattleConstant. Each getter is therefore a plain return, with no shared state and
    /// no required call order.
    /// </summary>
    public class Hero302DesSkillLanguage:BaseLanguageAdapter
    {
        public Hero302DesSkillLanguage()
        {
        }

        protected override string getEnglishText()
        {
            // Changing either figure means editing this sentence and all eleven translations
            // below, since none is formatted from a field.
            return "Marksman blackens the sky with arrows and damage enemies in a large area. Each fury launchs 16 arrows with 30% Marksman attack";
        }
        
        protected override string getSpanishText()
        {
            return "Los francotiradores oscurecen el cielo con flechas y ocasionan daños al enemigo en áreas grandes. Cada furia arroja 16 flechas con 30% de ataque de francotirador";
        }

        protected override string getRussianText()
        {
            return "Лучник выпускает тучу стрел, поражая многих врагов. Каждая ярость выпускает 16 стрел, увеличивая атаку лучника на 30%";
        }
        
        protected override string getItalianText()
        {
            return "Il ritatore scelto oscura il cielo con le frecce e danneggia il nemico su una vasta area. Ciascuna furia lancia 16 frecce con il 30% di attacco del tiratore";
        }
        
        protected override string getChineseSimpleText()
        {
            return "马克斯曼用箭头使天空变黑，并在大范围内伤害敌人。 每个愤怒发射16箭，30％的马克斯曼袭击";
        }

        protected override string getChineseTradText()
        {
            return "馬克斯曼用箭頭使天空變黑，並在大範圍內傷害敵人。每個憤怒髮射16箭，30％的馬克斯曼襲擊";
        }
        
        protected override string getJapaneseText()
        {
            return "矢の雨を降らせ、広範囲に渡って敵にダメージを与える。各フューリーごとに16本の弓矢が追加され、狙撃兵の攻撃力が30%増加する。";
        }
        
        protected override string getGermanText()
        {
            return "Der Scharfschütze verdunkelt den Himmel mit Pfeilen und beschädigt die Gegner in einem großen Gebiet. Jede Wut kann 16 Pfeile mit 30%Scharfschützenangriff abschießen ";
        }
        
        protected override string getFrenchText()
        {
            return "Le Tireur noircit le ciel avec des flèches et endommage les ennemis dans une grande zone. Chaque furie lance 16 flèches avec 30% de l'attaque du Tireur";
        }
        
        protected override string getVietNamText()
        {
            return "Marksman làm đen bầu trời với các mũi tên và gây sát thương lên một diện rộng. Mỗi điểm cuồng nộ cộng thêm 16 mũi tên với 30% tấn công Marksman";
        }
        
        protected override string getDutchText()
        {
            return "De scherpschutter verduisterd de lucht met pijlen en beschadigd tegenstander in een groot gebied. Elk woede level lanceert 16 pijlen met 30% van de scherpschutter zijn aanval.";
        }
        
        protected override string getTurkishText()
        {
            // Turkish places the percent sign before the number, as in %30.
            return "Nişancı gökyüzünü oklarla karartır ve düşmanlarına geniş çapta hasar verir. Her öfke Nişancının hasarının %30'una eş 16 ok atar.";
        }
        
    }
