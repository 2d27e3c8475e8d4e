/*
 * Builds the localized description of an attack-boost skill for a whole squad from two
 * BattleConstant values. A getter calls setData, which stores the base boost and the per-fury
 * increase as percentages in two fields. The getter then formats them into the chosen language as
 * {0} and {1}. Both fields are shared by all the getters and rewritten on every call, so no getter
 * depends on another having run first.
 */
using UnityEngine;

    public class Hero202DesSkillLanguage:BaseLanguageAdapter
    {
        /// <summary>
        /// Per-fury increase in percent; a stored 0.05 becomes 5. It fills {1}.
        /// </summary>
        private float moreByFury;
        /// <summary>
        /// Base attack boost in percent; it fills {0}.
        /// </summary>
        private float amplifyingOutgoingDamage;
        
        public Hero202DesSkillLanguage()
        {
        }
        
        /// <summary>
        /// Multiplying by 100 turns the stored fractions into the numbers shown before the % sign.
        /// With a base of 0.2 and a step of 0.05, the English text reads "increase 20% base attack"
        /// and "Each fury grant 5% extra bonus".
        /// </summary>
        public void setData()
        {
            this.amplifyingOutgoingDamage = BattleConstant.getFloat("Hero 202 Damage Base") * 100;
            this.moreByFury = BattleConstant.getFloat("Hero 202 Damage Up") * 100;
        }

        protected override string getEnglishText()
        {
            this.setData();
            // The arguments are passed as amplifyingOutgoingDamage then moreByFury, the reverse of
            // the field declarations, so {0} is the base and {1} the per-fury step.
            return string.Format("Chieftain blows his horn to increase {0}% base attack of all squad members. Each fury grant {1}% extra bonus",amplifyingOutgoingDamage, moreByFury);
        }

        protected override string getSpanishText()
        {
            this.setData();
            return string.Format("El Jefe sopla su cuerno para incrementar en un {0}% el ataque básico de todos los miembros del escuadrón. Cada furia garantiza un {1}% de bono extra",amplifyingOutgoingDamage, moreByFury);
        }

        protected override string getRussianText()
        {
            this.setData();
            return string.Format("Вождь трубит в рог, увеличивая на {0}% базовую атаку всех членов отряда. Каждая ярость добавляет ещё {1}%",amplifyingOutgoingDamage, moreByFury);
        }
        
        protected override string getItalianText()
        {
            this.setData();
            return string.Format("Il capotribù soffia nel corno per aumentare del {0}% l'attacco base dei membri della sua squadra. Ciascuna furia garantisce il {1}% di bonus extra",amplifyingOutgoingDamage, moreByFury);
        }
        
        protected override string getChineseSimpleText()
        {
            this.setData();
            return string.Format("酋长吹喇叭，增加所有阵容成员的{0}％的基地攻击。 每个愤怒奖励额外奖金{1}％",amplifyingOutgoingDamage, moreByFury);
        }

        protected override string getChineseTradText()
        {
            this.setData();
            return string.Format("酋長吹喇叭，增加所有陣容成員的{0}％的基地攻擊。每個憤怒獎勵額外獎金{1}％",amplifyingOutgoingDamage, moreByFury);
        }
        
        protected override string getJapaneseText()
        {
            this.setData();
            return string.Format("角笛を吹き、分隊メンバー全員のベースアタックを{0}%増加する。フューリーごとに{1}%のボーナスが追加される。",amplifyingOutgoingDamage, moreByFury);
        }
        
        protected override string getGermanText()
        {
            this.setData();
            return string.Format("Das Oberhaupt bläst in sein Horn, um den Basisangriff aller seiner Truppen um {0}% zu erhöhen. Jede Wut gewährt {1}% extra Bonus ",amplifyingOutgoingDamage, moreByFury);
        }
        
        protected override string getFrenchText()
        {
            this.setData();
            return string.Format("Le Chef sonne la corne pour augmenter de {0}% l'attaque de base de tous les membres de l'escouade. Chaque furie accorde {1}% de bonus supplémentaire",amplifyingOutgoingDamage, moreByFury);
        }
        
        protected override string getVietNamText()
        {
            this.setData();
            return string.Format("Chieftain thổi tù và tăng {0}% tấn công cơ bản của các thành viên súng binh . Mỗi điểm cuồng nộ tăng thêm {1}% ",amplifyingOutgoingDamage, moreByFury);
        }
        
        protected override string getDutchText()
        {
            this.setData();
            return string.Format("Het opperhoofd blaast op zijn hoorn om de basis aanval van zijn troep met {0}% te vergroten. Elk woede level mvoegt {1}% extra toe. ",amplifyingOutgoingDamage, moreByFury);
        }
        
        protected override string getTurkishText()
        {
            this.setData();
            // Turkish keeps the percent sign before each placeholder.
            return string.Format("Şef takım üyelerinin temel saldırılarını %{0} arttırmak için boynuzunu üfler. Her öfke bu bonusu %{1} arttırır",amplifyingOutgoingDamage, moreByFury);
        }
        
    }
