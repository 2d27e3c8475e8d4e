/*
 * Heading for RaidUnlockButton's panel, telling the player that defeating the Black Fortress
 * unlocks the rewards listed below it. RaidUnlockButton.setData writes getText into titleText
 * before clearing and rebuilding the entries. Each override returns one language's sentence, and
 * method order plays no part in which one is picked.
 */
using UnityEngine;

public class TitleUnlockLanguage : BaseLanguageAdapter {

    protected override string getEnglishText()
    {
        return "Defeat the Black Fortress to unlock the reward as following";
    }

    protected override string getSpanishText()
    {
        return "Derrota la Fortaleza Negra para desbloquear las recompensas siguientes";
    }

    protected override string getRussianText()
    {
        return "Завоюйте Чёрную крепость и получите следующую награду";
    }

    protected override string getItalianText()
    {
        return "Sconfiggi la Fortezza Nera per sbloccare la seguente ricompensa";
    }

    protected override string getChineseSimpleText()
    {
        return "击败黑色的堡垒解锁奖励如下";
    }

    protected override string getChineseTradText()
    {
        return "擊敗黑色的堡壘解鎖獎勵如下";
    }

    protected override string getJapaneseText()
    {
        return "黒の城塞に攻め入り、素敵な報酬のロックを解除しましょう";
    }

    protected override string getGermanText()
    {
        return "Besiege die Schwarze Festung, um die folgenden Belohnungen freizuschalten";
    }

    protected override string getFrenchText()
    {
        return "Battez la Forteresse Noire pour débloquer les récompenses suivantes";
    }

    protected override string getVietNamText()
    {
        // The Vietnamese sentence keeps the name Black Fortress in English.
        return "Phá hủy Black Fortress đẻ mở khóa phần thưởng dưới đây";
    }

    protected override string getDutchText()
    {
        return "Nederlaag het Fort zwart om te ontgrendelen de beloning als volgt";
    }

    protected override string getTurkishText()
    {
        return "Bu ödülleri kazanmak için Kara Kaleyi yık";
    }
}
