    /// <summary>
    /// Builds the localized description of a thunderbolt skill aimed at the highest-HP enemies,
    /// inserting the number of bolts added per fury. Every getter calls setData, which reads that
    /// integer from BattleConstant into noTarget. The getter then formats it into its language's
    /// sentence as the single placeholder {0}. The field is reloaded each time, so the text tracks
    /// the current constant.
    /// </summary>
    public class Hero203DesSkillLanguage:BaseLanguageAdapter
    {
        /// <summary>
        /// Bolts per fury as read from the constant table. It is an int, so a value of 2 prints as
        /// "2" with no decimals.
        /// </summary>
        private int noTarget;
        public Hero203DesSkillLanguage()
        {
        }
        
        /// <summary>
        /// Must run before the string.Format call in each getter; otherwise noTarget keeps its
        /// default of 0 or a previous value.
        /// </summary>
        public void setData()
        {
            this.noTarget = BattleConstant.getInt("Hero 203 Thunder Per Fury");
        }
        
        protected override string getEnglishText()
        {
            this.setData();
            // Only one argument is passed, so each translation may use {0} and no other index; a
            // {1} would make string.Format throw a FormatException.
            return string.Format("Calls down thunderbolt to strike enemies (Highest HP). Each fury add {0} thunderbolts", noTarget);
        }
        
        protected override string getSpanishText()
        {
            this.setData();
            return string.Format("Llama al rayo para atacar a los enemigos (HP más alto). Cada furia agrega  {0} rayos.", noTarget);
        }

        protected override string getRussianText()
        {
            this.setData();
            return string.Format("Вызывает молнии, которые поражают врагов с наибольшим количеством здоровья. Каждая ярость добавляет  {0} молнии", noTarget);
        }

        protected override string getItalianText()
        {
            this.setData();
            return string.Format("Evoca i lampi per distruggere i nemici (HP più alto). Ciascuna furia aggiunge {0} tempeste di lampi", noTarget);
        }
        
        protected override string getChineseSimpleText()
        {
            this.setData();
            return string.Format("召唤霹雳打击敌人（最高HP）。 每个愤怒加上 {0}个雷霆", noTarget);
        }

        protected override string getChineseTradText()
        {
            this.setData();
            return string.Format("召喚霹靂打擊敵人（最高HP）。每個憤怒加上 {0}個雷霆", noTarget);
        }
        
        protected override string getJapaneseText()
        {
            this.setData();
            return string.Format("スコットのための取り引きでは、呼び出し (最高) をお読みください。すべての怒り {0} スコットを追加しますを読みます。", noTarget);
        }
        
        protected override string getGermanText()
        {
            this.setData();
            return string.Format("Beschwört einen Blitz herab, der Feinde trifft (höchste Lebenspunkte). Jede Wut fügt  {0} Blitze hinzu", noTarget);
        }
        
        protected override string getFrenchText()
        {
            this.setData();
            return string.Format("Invoque un éclair pour frapper les ennemis (le plus de PV). Chaque furie ajoute {0} éclairs", noTarget);
        }
        
        protected override string getVietNamText()
        {
            this.setData();
            return string.Format("Gọi sét để tấn công kẻ địch (HP cao nhất). Mỗi điểm cuồng nộ cộng thêm {0} sấm sét", noTarget);
        }
        
        protected override string getDutchText()
        {
            this.setData();
            return string.Format("Roept bliksem op die tegenstanders met de hoogste levenspunten raakt. Elk woede level voegt {0} extra bliksemschichten toe", noTarget);
        }
        
        protected override string getTurkishText()
        {
            this.setData();
            return string.Format("Düşmanlara vurması için şimşek oku çağırır (en yüksek can). Her öfke {0} şimşek oku ekler.", noTarget);
        }
    }
