/*
 * Represents one file in the upload list. It owns the content stream and a cancellation source,
 * tracks the upload status and derives progress and command availability from it. Upload resolves
 * IFileUpload from the list's App and assigns each status the service yields, pausing briefly
 * between steps. Cancel moves through Canceling to Canceled after signalling the token. Delete
 * asks the owning list to remove the item, and that removal disposes the stream and token source.
 */
using TELRIREX.ZalveRel.Client.Models;
using TELRIREX.ZalveRel.RestApi.Models;
using TELRIREX.ZalveRel.RestApi.Services;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Threading;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public partial class FileUploadListItem : ObservableObject, IViewModel, IDisposable
{
	readonly FileUploadList _fileUploadList;
	
	readonly string _name;
	readonly long _size;
	readonly Stream _stream;
	readonly CancellationTokenSource _cancellationTokenSource;
	
	bool _isDisposed;
	FileUploadStatus _status;
	double _percentComplete;

	public FileUploadListItem(FileUploadList fileUploadList, string name, long size, Stream stream)
	{
		_fileUploadList = fileUploadList;
		_name = name;
		_size = size;
		_stream = stream;
		_cancellationTokenSource = new CancellationTokenSource();
		_status = new FileUploadStatus.Unstarted();
	}

	public string Name
	{
		get
		{
			return _name;
		}
	}
	public FileUploadStatus Status
	{
		get
		{
			return _status;
		}
		internal set
		{
			// Runs only on an actual change: Unstarted maps to 0, Working to its Progress and
			// Completed to 100. Other statuses keep the previous value, so a canceled item shows
			// where it stopped.
			if (SetProperty(ref _status, value))
			{
				PercentComplete = value switch
				{
					FileUploadStatus.Unstarted => 0.0,
					FileUploadStatus.Working working => working.Progress,
					FileUploadStatus.Completed => 100.0,
					_ => PercentComplete,
				};
				OnPropertyChanged(nameof(File));
				OnPropertyChanged(nameof(IsBusy));
				OnPropertyChanged(nameof(IsCancelable));
				OnPropertyChanged(nameof(IsDeletable));
				// The generated commands re-query IsCancelable and IsDeletable.
				CancelCommand.NotifyCanExecuteChanged();
				DeleteCommand.NotifyCanExecuteChanged();
			}
		}
	}
	public double PercentComplete
	{ 
		get => _percentComplete; 
		private set => SetProperty(ref _percentComplete, value); 
	}
	public bool IsBusy
	{
		get
		{
			return Status.IsBusy;
		}
	}
	public bool IsCancelable
	{
		get
		{
			return Status.IsCancelable;
		}
	}
	public bool IsDeletable
	{
		get
		{
			// Only finished states qualify, so Unstarted, Working and Canceling items cannot be
			// deleted.
			return Status is FileUploadStatus.Completed or FileUploadStatus.Canceled or FileUploadStatus.Error;
		}
	}
	public RestApi.Models.File? File
	{
		get
		{
			return (Status as FileUploadStatus.Completed)?.File;
		}
	}
	
	public long Size
	{
		get
		{
			return _size;
		}
	}

	public async Task Upload()
	{
		IFileUpload fileUpload = _fileUploadList.App.GetRequiredService<IFileUpload>();

		// The item's own token source is used, so Cancel affects only this upload. The loop ends
		// when the service stops yielding statuses.
		await foreach (FileUploadStatus status in fileUpload.Execute(_name, _size, _stream, _cancellationTokenSource.Token))
		{
			Status = status;
			await Functions.Yield();
		}
	}

	[RelayCommand(CanExecute = nameof(IsCancelable))]
	async Task Cancel(CancellationToken cancellationToken)
	{
		Status = new FileUploadStatus.Canceling();
		await Functions.Yield();

		await _cancellationTokenSource.CancelAsync();

		Status = new FileUploadStatus.Canceled();
		await Functions.Yield();
	}

	[RelayCommand(CanExecute = nameof(IsDeletable))]
	Task Delete(CancellationToken cancellationToken)
	{
		_fileUploadList.Remove(this);
		return Task.CompletedTask;
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// The flag makes repeat calls no-ops.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (!_isDisposed)
		{
			_isDisposed = true;
			if (disposing)
			{
				_stream.Dispose();
				_cancellationTokenSource.Dispose();
			}
		}
	}
}
