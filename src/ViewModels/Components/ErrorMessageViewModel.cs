/*
 * Declares an empty error-message view model type that pages expose.
 */
namespace UI_DSM.Client.ViewModels.Components;

public interface IErrorMessageViewModel;

public class ErrorMessageViewModel : IErrorMessageViewModel;
