/*
 * Contract for UI models that expose a settable identifier of type T.
 */
namespace UIModels {
	public interface IUIModel<T> {
		T Id { get; set; }
	}
}
