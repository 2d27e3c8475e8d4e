    /// <summary>
    /// Returns fixed localized text for a dodge-chance skill covering the cavalry under one hero.
    /// The base chance and the per-fury bonus are literals repeated inside each translation, not
    /// values from BattleConstant, so each getter is a plain return with no shared state. Because
    /// each language holds its own copy of the numbers, a balance change must be made in every
    /// string separately.
    /// </summary>
    public class Hero402DesSkillLanguage:BaseLanguageAdapter
    {
        public Hero402DesSkillLanguage()
        {
        }
        
        protected override string getEnglishText()
        {
            // The English text names the base chance first and the per-fury bonus second, each as
            // a literal percentage inside the sentence.
            return "All cavalry units under the Paladin's command have 20% chance to dodge enemy attacks. Each gained fury provides 5% extra bonus";
        }
        
        protected override string getSpanishText()
        {
            return "Todas las unidades de caballería bajo el comando del Paladín tienen un 20% de oportunidades de esquivar ataques de enemigos. Cada furia ofrece un 5% de bono extra";
        }
        
        protected override string getRussianText()
        {
            return "Вся кавалерия под командованием Паладина уклоняется от вражеской атаки с вероятностью 20%. Каждая полученная ярость увеличивает вероятность ещё на 5%";
        }
        
        protected override string getItalianText()
        {
            return "Tutte le unità del calvario sotto il comando del Paladino hanno il 20% di probabilità di schivare l'attacco nemico. Ogni furia guadagnata dà un bonus del 5%";
        }
        
        protected override string getChineseSimpleText()
        {
            return "圣骑士指挥下的所有骑兵部队都有20%的机会躲避敌人的攻击。 每个获得的愤怒提供5%的额外奖金";
        }

        protected override string getChineseTradText()
        {
            return "聖騎士指揮下的所有騎兵部隊都有20%的機會躲避敵人的攻擊每個獲得的憤怒提供5%的額外獎金";
        }
        
        protected override string getJapaneseText()
        {
            return "パラディンの元にある全ての騎馬隊は、20%の確率で敵の攻撃をかわす。各フューリーごとに、さらに5%確率が上昇する。";
        }
        
        protected override string getGermanText()
        {
            return "Alle Kavallerieeinheiten unter dem Kommando des Paladins haben eine Chance von 20%, den feindlichen Angriffen auszuweichen. Jede gewonnene Wut bringt 5% extra Bonus ";
        }
        
        protected override string getFrenchText()
        {
            return "Toutes les unités de cavalerie sous le commandement du Paladin ont 20% de chances d'esquiver les attaques ennemies. Chaque furie gagnée apporte 5% de bonus supplémentaire";
        }
        
        protected override string getVietNamText()
        {
            return "Tất cả các đơn vị kỵ binh dưới sự chỉ huy của Paladin có 20% cơ hội để né tránh các đòn tấn công của đối phương. Mỗi điểm cuồng nộ tăng thêm 5% né tránh";
        }
        
        protected override string getDutchText()
        {
            return "Alle cavalerie eenheden onder het bevel van de paladijn hebben 14% kans om aanvallen te ontwijken. Elk woede level voegt daar 7% aan toe.";
        }
        
        protected override string getTurkishText()
        {
            // Turkish places the percent sign before each figure.
            return "Şövalye'nin komutası altında olan bütün süvari birimlerinin %14 düşman saldırılarından kaçınma şansı vardır. Kazanılan her öfke %7 ek bonus sağlar.";
        }
        
    }
