/*
 * Callback interface for a continue-with-GDPR-consent event on any app entity, with its bool.
 */
using Entitas;

public interface IAnyContinueWithGdprConsentListener {
  void OnAnyContinueWithGdprConsent(AppEntity entity, bool value);
}
