    /// <summary>
    /// Builds the localized description of an assassin's special-arrow skill, showing its damage
    /// multiplier from BattleConstant. Each getter calls setData to read the multiplier into one
    /// field, then formats it after an "x" as {0}. The one extra arrow per fury is a literal in
    /// every string, so only the multiplier follows the constant table.
    /// </summary>
    public class Hero301DesSkillLanguage:BaseLanguageAdapter
    {
        /// <summary>
        /// Damage multiplier kept as read, not scaled by 100, because it is shown as "x{0}" rather
        /// than as a percentage. A stored 3 reads "x3 Damage".
        /// </summary>
        private float amplifyingOutgoingDamageRate;
        public Hero301DesSkillLanguage()
        {
        }
        
        /// <summary>
        /// Reloads the multiplier on every call so the text matches the current constant. The float
        /// is formatted with the current culture, so a value such as 1.5 may show a comma in some
        /// locales.
        /// </summary>
        public void setData()
        {
            this.amplifyingOutgoingDamageRate = BattleConstant.getFloat("Hero 301 Damage Multi");
        }
        
        protected override string getEnglishText()
        {
            this.setData();
            // Only {0} is supplied. Each translation keeps the "x" next to the placeholder so the
            // number reads as a multiplier.
            return string.Format("Assassin always aim at the targets (Highest HP) with Special Arrow (x{0} Damage). Each fury add 1 Special Arrow.",amplifyingOutgoingDamageRate);
        }
        protected override string getSpanishText()
        {
            this.setData();
            return string.Format("El asesino siempre apunta a los objetivos (HP más alto) con la flecha especial (x{0} Daño). Cada furia agrega 1 flecha especial.",amplifyingOutgoingDamageRate);
        }
        
        protected override string getRussianText()
        {
            this.setData();
            return string.Format("Ассасин всегда стреляет особыми стрелами (x{0} урона) во врагов с наибольшим количеством здоровья. Каждая ярость добавляет одну особую стрелу.",amplifyingOutgoingDamageRate);
        }
        
        protected override string getItalianText()
        {
            this.setData();
            return string.Format("Gli assassini puntano sempre ai bersagli (HP più alto) con Frecce Speciali (x{0} di Danno). Ogni furia aggiunge 1 Freccia Speciale.",amplifyingOutgoingDamageRate);
        }
        
        protected override string getChineseSimpleText()
        {
            this.setData();
            return string.Format("刺客始终瞄准具有特殊箭头（x{0}伤害）的目标（最高HP）。 每个愤怒加1特别箭。",amplifyingOutgoingDamageRate);
        }

        protected override string getChineseTradText()
        {
            this.setData();
            return string.Format("刺客始終瞄準具有特殊箭頭（x{0}傷害）的目標（最高HP）。每個憤怒加1特別箭。",amplifyingOutgoingDamageRate);
        }
        
        
        protected override string getJapaneseText()
        {
            this.setData();
            return string.Format("暗殺者は常に特別な方向を持つターゲット (最大 HP) を目指す (x {0} 損傷)。それぞれの怒り 1 の特別な矢印を追加します。",amplifyingOutgoingDamageRate);
        }
        
        protected override string getGermanText()
        {
            this.setData();
            return string.Format("Der Meuchelmörder schießt mit einem speziellen Pfeil (x{0} Schaden) auf seine Feinde (höchste Lebenspunkte). Jede Wut fügt 1 spezieller Pfeil hinzu.",amplifyingOutgoingDamageRate);
        }
        
        protected override string getFrenchText()
        {
            this.setData();
            return string.Format("L'assassin vise toujours les cibles (le plus de PV) avec une flèche spéciale (x{0} Dégâts). Chaque furie ajoute 1 flèche spéciale.",amplifyingOutgoingDamageRate);
        }
        
        protected override string getVietNamText()
        {
            this.setData();
            return string.Format("Assassin nhắm vào các mục tiêu (HP cao nhất) với mũi tên đặc biệt (x {0} Sát thương). Mỗi điểm cuồng nộ cộng thêm 1 mũi tên đặc biệt.",amplifyingOutgoingDamageRate);
        }
        
        protected override string getDutchText()
        {
            this.setData();
            return string.Format("De sluipmoordenaar mikt altijd op de doelwitten met de hoogste levenspunten met een speciale pijl die x{0} scahde doet. Elk woede level voegt 1 speciale pijl toe.",amplifyingOutgoingDamageRate);
        }
        
        protected override string getTurkishText()
        {
            this.setData();
            // Turkish writes the multiplier as "{0}x" instead of "x{0}", so here the x follows the
            // placeholder.
            return string.Format("Suikastçi her zaman bir hedefe (en yüksek can) Özel Okla nişan alır ({0}x Hasar). Her öfke 1 Özel Ok kazandırır.",amplifyingOutgoingDamageRate);
        }
    }
