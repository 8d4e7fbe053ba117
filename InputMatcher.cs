/*
 * Provides cached matchers for the three Input component indices, built on first read with
 * component names attached for readable printing. It also has uncached AllOf and AnyOf helpers
 * that pass through to Matcher.
 */
using Entitas;

public sealed class InputMatcher {

    static IMatcher<InputEntity> _matcherAnyStartLevelListener;
    static IMatcher<InputEntity> _matcherShoot;
    static IMatcher<InputEntity> _matcherStartLevel;

    public static IMatcher<InputEntity> AnyStartLevelListener {
        get {
            // Builds once; every later read returns the same instance.
            if (_matcherAnyStartLevelListener == null) {
                var matcher = (Matcher<InputEntity>)Matcher<InputEntity>.AllOf(InputComponentsLookup.AnyStartLevelListener);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherAnyStartLevelListener = matcher;
            }

            return _matcherAnyStartLevelListener;
        }
    }

    /// <summary>
    /// DestroyShootInputSystem builds its group from this matcher, so each entity with a Shoot
    /// component is caught at cleanup.
    /// </summary>
    public static IMatcher<InputEntity> Shoot {
        get {
            if (_matcherShoot == null) {
                var matcher = (Matcher<InputEntity>)Matcher<InputEntity>.AllOf(InputComponentsLookup.Shoot);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherShoot = matcher;
            }

            return _matcherShoot;
        }
    }

    public static IMatcher<InputEntity> StartLevel {
        get {
            if (_matcherStartLevel == null) {
                // Matches entities carrying the StartLevel component.
                var matcher = (Matcher<InputEntity>)Matcher<InputEntity>.AllOf(InputComponentsLookup.StartLevel);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherStartLevel = matcher;
            }

            return _matcherStartLevel;
        }
    }

    /// <summary>
    /// Each call builds a fresh matcher; it requires every listed index.
    /// </summary>
    public static IAllOfMatcher<InputEntity> AllOf(params int[] indices) {
        return Matcher<InputEntity>.AllOf(indices);
    }

    public static IAllOfMatcher<InputEntity> AllOf(params IMatcher<InputEntity>[] matchers) {
        return Matcher<InputEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches entities having at least one listed index; also built fresh on each call.
    /// </summary>
    public static IAnyOfMatcher<InputEntity> AnyOf(params int[] indices) {
        return Matcher<InputEntity>.AnyOf(indices);
    }

    public static IAnyOfMatcher<InputEntity> AnyOf(params IMatcher<InputEntity>[] matchers) {
        return Matcher<InputEntity>.AnyOf(matchers);
    }
}
