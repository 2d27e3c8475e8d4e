    /// <summary>
    /// Returns fixed localized text for a lance skill that pierces further enemy lines with each
    /// fury. The figure of 2 extra lines per fury is a literal in every string rather than a
    /// BattleConstant value, so each getter simply returns its text and keeps no state.
    /// </summary>
    public class Hero401DesSkillLanguage:BaseLanguageAdapter
    {
        public Hero401DesSkillLanguage()
        {
        }
        protected override string getEnglishText()
        {
            // To change the per-fury line count, edit the 2 in this sentence and in each
            // translation, since no getter builds it from a number.
            return "Lancer penetrates through 2 more enemy lines for each fury gained, and cause area damages";
        }
        
        protected override string getSpanishText()
        {
            return "El lancero penetra 2 o más filas enemigas por cada furia ganada, y causa daños de áreas.";
        }
        
        protected override string getRussianText()
        {
            return "Копейщик проникает в полчища врагов на 2 дополнительных ряда за каждую полученную ярость";
        }
        
        protected override string getItalianText()
        {
            return "Il lanciatore penetra in altre 2 linee nemiche per ciascuna furia che guadagna e causa danni sull'area";
        }
        
        /// <summary>
        /// The two Chinese getters return separate literals in Simplified and Traditional script
        /// rather than converting one into the other.
        /// </summary>
        protected override string getChineseSimpleText()
        {
            return "对于每一次获得的愤怒，蓝瑟穿越2个敌方线，造成地区伤害";
        }

        protected override string getChineseTradText()
        {
            return "對於每一次獲得的憤怒，藍瑟穿越2個敵方線，造成地區傷害";
        }
        
        protected override string getJapaneseText()
        {
            return "各フューリーごとに追加で2列の敵の戦線を貫通し、エリアダメージを生み出す。";
        }
        
        protected override string getGermanText()
        {
            return "Für jede gewonnene Wut dringt der Lanzenreiter durch 2 weitere feindliche Linien und verursacht Flächenschäden ";
        }
        
        protected override string getFrenchText()
        {
            return "Le Lancier pénètre à travers 2 lignes ennemies de plus pour chaque furie gagnée et cause des dégâts de zone.";
        }
        
        protected override string getVietNamText()
        {
            return "Lancer xuyên qua 2 hàng kẻ thù cho mỗi điểm cuồng nộ, và gây ra thiệt hại cho khu vực";
        }
        
        protected override string getDutchText()
        {
            return "De lansier dringt door 2 extra rijen heen voor elk woede level dat hij heeft. De lansier doet gebied schade";
        }
        
        protected override string getTurkishText()
        {
            return "Mızraklı Süvari kazandığı her öfke için 2 düşman sırasına daha girer, ve alan hasarı verir";
        }
        
    }
