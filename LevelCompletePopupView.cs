/*
 * Level-complete popup. On Link it animates a badge tinted with the level's colour, picks a random
 * localized title and, on qualifying levels, slides in a cross-promo panel. Its continue button
 * plays an interstitial, then requests the next level and destroys the popup entity.
 */
using System;
using DesperateDevs.Utils;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class LevelCompletePopupView : ModalUiPopup, IUiPopupDelegate
{
    [SerializeField]
    private UiButton _continueButton;

    [SerializeField]
    private UiLabel _label;
    
    [SerializeField]
    private Transform _awesomeTextTransform;

    [SerializeField]
    private Image _badge;

    private string[] _victoryPhrases;
    /// <summary>
    /// The badge's resting position is captured in Awake, before Link offsets the badge, so the
    /// tween has a spot to return to.
    /// </summary>
    private Vector3 _badgeTargetPos;
    
    [Header("XPromo")]
    [SerializeField]
    private RectTransform _xPromoTransform;
    
    private Sequence _xpromoTween;
    
    private void Awake()
    {
        _badgeTargetPos = _badge.transform.localPosition;
    }

    public override void Link(Contexts contexts, GameEntity entity)
    {
        base.Link(contexts, entity);

        var levelIndex = _contexts.game.currentLevel.Value;
        
        var color = PieceService.IndexToColor(levelIndex);
        
        // Start pose is 50 units low, at 130% scale and fully transparent, so the tween reads as a
        // rise-in fade.
        _badge.transform.localPosition -= new Vector3(0, 50, 0);
        _badge.transform.localScale = Vector3.one * 1.3f;
        _badge.color = color.WithA(0f);
        
        // Timeline: a 0.3 s wait, then the text punch together with the badge's move, fade and
        // shrink over 0.3 s, then a 0.9, 1.1, 1.0 scale bounce over 0.4 s, about 1 s in all.
        DOTween.Sequence()
                .AppendInterval(0.3f)
                .Append(_awesomeTextTransform.DOPunchScale(Vector3.one * 0.2f, 0.3f, 10))
                .Join(_badge.transform.DOLocalMove(_badgeTargetPos, 0.3f).SetEase(Ease.InQuad))
                .Join(_badge.DOColor(color, 0.3f).SetEase(Ease.InQuad))
                .Join(_badge.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.InQuad))
                .Append(_badge.transform.DOScale(Vector3.one * 0.9f, 0.1f))
                .Append(_badge.transform.DOScale(Vector3.one * 1.1f, 0.1f))
                .Append(_badge.transform.DOScale(Vector3.one, 0.2f));

        _label.Text = _contexts.app.localization.value.LevelCompleteTitles.ArrayFromCSV().Random();

        // Both tests use the zero-based index: with a minimum of 6 and a frequency of 3, indexes 9
        // and 12 show the panel, while 6 and 7 do not.
        if (levelIndex > _contexts.config.game.MinLevelCompleteXpromo && levelIndex % _contexts.config.game.LevelCompleteXpromoFrequency == 0)
        {
            _xPromoTransform.gameObject.SetActive(true);
            
            var anchoredPos = _xPromoTransform.anchoredPosition;
            var localRotation = _xPromoTransform.localRotation.eulerAngles;

            // The panel starts at the right screen edge, 400 units lower and upside down. After a
            // 0.15 s delay it eases back to its saved layout over 0.8 s.
            _xPromoTransform.anchoredPosition = new Vector2(Screen.width, _xPromoTransform.anchoredPosition.y - 400);
            _xPromoTransform.localRotation = Quaternion.Euler(new Vector3(0, 0, -180));
            
            _xpromoTween = DOTween.Sequence()
                                  .Insert(0.15f, _xPromoTransform.DOAnchorPos(anchoredPos, 0.8f).SetEase(Ease.OutExpo))
                                  .Insert(0.15f, _xPromoTransform.DOLocalRotate(localRotation ,0.8f).SetEase(Ease.OutExpo))
                                  .Play();
        }
        else
        {
            _xPromoTransform.gameObject.SetActive(false);
        }
    }

    public void AddListeners()
    {
        _continueButton.AddClickListener(Continue);
    }

    public void RemoveListeners()
    {
        _continueButton.RemoveAllClickListeners();
    }

    private void Continue(UiButton button)
    {
        AdService.Instance.ShowInterstitial("Continue", () =>
        {
            // The next index may exceed the geometry list; StartLevelSystem wraps it with modulo.
            _contexts.input.CreateEntity().AddStartLevel(_contexts.game.currentLevel.Value + 1);
            _linkedEntity.isDestroyed = true;
        });
    }
}
