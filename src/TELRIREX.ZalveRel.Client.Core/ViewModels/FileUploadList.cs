/*
 * Holds the observable list of upload items, checks new candidates against allowed extensions, a
 * file count and size limits, and starts uploads for the accepted ones. AddFiles runs TryAddFile
 * for each candidate in turn, sorts the results into successes and non-successes, shows a warning
 * dialog when anything was rejected, then walks the list uploading Unstarted items one at a time.
 * The collection's change handler unsubscribes and disposes removed items, re-raises Items and
 * CanAddFiles, and recomputes IsBusy. Item property changes also recompute IsBusy. AddCompleted
 * seeds already-uploaded files as Completed items so EnumerateCompletedFileIds reports them.
 */
using TELRIREX.ZalveRel.Client.Models;
using TELRIREX.ZalveRel.Models;
using TELRIREX.ZalveRel.ODataApi.BusinessObjects;
using TELRIREX.ZalveRel.RestApi.Models;
using TELRIREX.ZalveRel.RestApi.Services;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections;
using System.Collections.Frozen;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public partial class FileUploadList : ObservableObject, IViewModel, IDisposable
{
	bool _isDisposed;
	bool _isBusy;

	/// <summary>
	/// Keys are matched against Path.GetExtension output, which includes the leading dot (".pdf").
	/// A non-null value is that extension's own size limit, and null falls back to MaxFileSize.
	/// </summary>
	[ObservableProperty]
	IReadOnlyDictionary<string, long?> _allowedFileExtensions;

	[ObservableProperty]
	int _maxFileCount;

	[ObservableProperty]
	long _maxFileSize;

	readonly ObservableCollection<FileUploadListItem> _items;

	/// <summary>
	/// With no allowed extensions and zero limits, every candidate is rejected and CanAddFiles is
	/// false.
	/// </summary>
	public FileUploadList(App app) : this(app, FrozenDictionary<string, long?>.Empty, 0, 0)
	{
	}
	
	public FileUploadList(App app, IReadOnlyDictionary<string, long?> allowedFileExtensions, int maxFileCount, long maxFileSize)
	{
		this.App = app;
		_allowedFileExtensions = allowedFileExtensions;
		_maxFileCount = maxFileCount;
		_maxFileSize = maxFileSize;
		_items = [];
		_items.CollectionChanged += OnItemsCollectionChanged;
	}

	public App App { get; }
	
	public bool IsBusy 
	{ 
		get => _isBusy; 
		private set
		{
			SetProperty(ref _isBusy, value);
		}
	}

	/// <summary>
	/// Counts every item, including canceled or failed ones, whereas TryAddFile counts only
	/// Unstarted, Working and Completed items.
	/// </summary>
	public bool CanAddFiles
	{
		get
		{
			return _items.Count < MaxFileCount;
		}
	}

	public IEnumerable<FileUploadListItem> Items
	{
		get
		{
			return _items;
		}
	}

	public int Count
	{ 
		get
		{
			return _items.Count;
		}
	}
	
	/// <summary>
	/// Candidates are checked one after another, so the count limit is cumulative: each check sees
	/// the items accepted before it. Cancellation stops before the next candidate, and items
	/// already added stay.
	/// </summary>
	public async Task AddFiles(IEnumerable<FileUploadCandidate> files, CancellationToken cancellationToken)
	{
		List<FileUploadAddFileResult> addFileResults = [];

		foreach (FileUploadCandidate file in files)
		{
			if (cancellationToken.IsCancellationRequested)
			{
				break;
			}

			FileUploadAddFileResult result = await TryAddFile(file, cancellationToken);
			addFileResults.Add(result);
		}

		List<FileUploadCandidate> successes = [];
		List<FileUploadAddFileResult> nonSuccesses = [];

		foreach(FileUploadAddFileResult result in addFileResults)
		{
			switch(result.Result)
			{
				case FileUploadCandidateResult.Success:
					successes.Add(result.Candidate);
					break;
				default:
					nonSuccesses.Add(result);
					break;
			}
		}

		FileUploadAddFilesResult addFilesResult = new FileUploadAddFilesResult(successes, nonSuccesses);

		if (addFilesResult.HasNonSuccesses)
		{
			App.ShowDialog(DialogButtons.Accept, "Warning", addFilesResult, null, null);
		}

		if (addFilesResult.HasSuccesses)
		{
			// BeginUploads starts every Unstarted item in the list, not only the ones accepted
			// here.
			await BeginUploads(cancellationToken);
		}
	}

	/// <summary>
	/// Each RemoveAt raises a Remove change whose handler unsubscribes and disposes the item. The
	/// later Dispose call then finds the item already disposed and does nothing.
	/// </summary>
	public void Clear()
	{
		while (_items.Count > 0)
		{
			FileUploadListItem item = _items[0];
			_items.RemoveAt(0);
			item.Dispose();
		}
	}
		
	public void Remove(FileUploadListItem item)
	{
		if(_items.Remove(item))
		{
			item.Dispose();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// The flag makes repeat calls no-ops, and only the managed path clears and disposes the items.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (!_isDisposed)
		{
			_isDisposed = true;
			if (disposing)
			{
				Clear();
			}
		}
	}

	async Task BeginUploads(CancellationToken cancellationToken)
	{
		// Count is re-read on every pass, and each upload is awaited before the next, so uploads
		// run one at a time over a list that may change meanwhile.
		for (int i = 0; i < _items.Count; ++i)
		{
			if (cancellationToken.IsCancellationRequested)
			{
				break;
			}

			FileUploadListItem item;
			try
			{
				item = _items[i];
			}
			catch (IndexOutOfRangeException)
			{
				continue;
			}
			// Working, Completed, canceled and failed items are skipped.
			switch (item.Status)
			{
				case FileUploadStatus.Unstarted:
					await item.Upload();
					break;
			}
		}
	}

	async Task<FileUploadAddFileResult> TryAddFile(FileUploadCandidate candidate, CancellationToken cancellationToken)
	{
		// Canceling, Canceled and Error items are left out, so they do not take a slot.
		int fileCount = _items.Count(x => x.Status is FileUploadStatus.Unstarted or FileUploadStatus.Working or FileUploadStatus.Completed);

		// Flags accumulate with |=, so one candidate can report several reasons, and it stays
		// Success only if no check added one.
		FileUploadCandidateResult result = FileUploadCandidateResult.Success;

		string extension = Path.GetExtension(candidate.Name);
		if(!AllowedFileExtensions.ContainsKey(extension))
		{
			result |= FileUploadCandidateResult.FileExtensionNotAllowed;
		}

		if (fileCount >= MaxFileCount)
		{
			result |= FileUploadCandidateResult.OverMaxCount;
		}

		// Example: with {".png": 5000000, ".txt": null} and MaxFileSize 1000000, a 2000000-byte
		// .png passes but a .txt of the same size gets OverMaxSize. Disallowed extensions also
		// fall back to MaxFileSize.
		long? extensionMaxFileSize = AllowedFileExtensions.TryGetValue(extension, out long? maxFileSize) ? maxFileSize : null;
		long effectiveMaxFileSize = extensionMaxFileSize ?? MaxFileSize;
		if (candidate.Size > effectiveMaxFileSize)
		{
			result |= FileUploadCandidateResult.OverMaxSize;
		}

		if (result == FileUploadCandidateResult.Success)
		{
			// The content is read into memory, bounded by the effective limit, before the item
			// exists. The item then owns this stream and disposes it.
			MemoryStream memoryStream = await candidate.CreateMemoryStream(effectiveMaxFileSize, cancellationToken);
			FileUploadListItem item = new FileUploadListItem(this, candidate.Name, candidate.Size, memoryStream);
			// HandleOldItems removes this subscription again.
			item.PropertyChanged += OnItemPropertyChanged;
			_items.Add(item);
		}

		// The effective limit is returned even on rejection, so the warning can show it.
		return new FileUploadAddFileResult(candidate, result, (DataSize)effectiveMaxFileSize);
	}
	
	/// <summary>
	/// The seeded item has an empty stream and a size of 0 when the blob is missing. Its Completed
	/// status is set before it is added and before anyone subscribes to it.
	/// </summary>
	internal void AddCompleted(ODataApi.BusinessObjects.File file)
	{
		_items.Add(new FileUploadListItem(this, file.Name, file.Blob?.Size ?? 0, new MemoryStream(0))
		{
			Status = new FileUploadStatus.Completed(new RestApi.Models.File(file.Id, file.Name))
		});
	}

	internal IEnumerable<Guid> EnumerateCompletedFileIds()
	{
		// Lazy, so the ids reflect the list at the time of enumeration.
		return _items
			.Select(x => x.Status)
			.OfType<FileUploadStatus.Completed>()
			.Select(x => x.File.Id);
	}

	private void OnCommandCanExecuteChanged(object? sender, EventArgs e)
	{
		OnPropertyChanged(nameof(OnCommandCanExecuteChanged));
	}

	private void OnItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		CalculateIsBusy();
	}

	private void OnItemsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
	{
		switch(e.Action)
		{
			case NotifyCollectionChangedAction.Remove:
			case NotifyCollectionChangedAction.Replace:
			case NotifyCollectionChangedAction.Reset:
				// A Reset raised by Clear carries no OldItems, which HandleOldItems tolerates
				// through its null check.
				HandleOldItems(e.OldItems);
				break;
		}
		OnPropertyChanged(nameof(Items));
		OnPropertyChanged(nameof(CanAddFiles));
		CalculateIsBusy();
	}

	void HandleOldItems(IList? list)
	{
		if (list == null)
		{
			return;
		}
		foreach (object? item in list)
		{
			if (item is FileUploadListItem fileUploadListItem)
			{
				fileUploadListItem.PropertyChanged -= OnItemPropertyChanged;
				fileUploadListItem.Dispose();
			}
		}
	}

	void CalculateIsBusy()
	{
		// IsBusy is true when any item's status is busy, and SetProperty raises a change only when
		// the value flips.
		IsBusy = Items.Any(x=>x.IsBusy);
	}
}
